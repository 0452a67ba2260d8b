/*
 * Shows one buff entry. It picks a sprite from the effect type and the sign of its value, and
 * writes the remaining turn count to a child label. Awake caches the sprite on the same object and
 * the label named "BuffTurnNum". SetBattleBuffIcon renames the object to its index so the owner
 * can find it by name.
 */
using UnityEngine;

public class BattleBuffIcon : MonoBehaviour 
{
	private UISprite		mSp			= null;
	private UILabelCustom	mTurnLabel	= null;
	// Use this for initialization
	void Awake () 
	{
		mSp			= gameObject.GetComponent<UISprite>();
		mTurnLabel	= FTBSUtility.FindObject(gameObject, "BuffTurnNum").GetComponent<UILabelCustom>();
	}
	
	public void SetBattleBuffIcon( int index, SKILL_EFFECT_TYPE type, int turn, float value) 
	{
		// BattleBuffIconBase finds, refreshes and removes icons through this name, so it must stay
		// the plain index string, such as "3".
		gameObject.name = index.ToString();

		switch( type )
		{
			case SKILL_EFFECT_TYPE.ATK_RATE:
			{
				if( value < 0 )
				{
					mSp.spriteName = "BuffIcon_AtkDown";
				}
				else
				{
					mSp.spriteName = "BuffIcon_AtkUp";
				}
				break;
			}
			case SKILL_EFFECT_TYPE.ATK_VALUE:
			{
				if( value < 0 )
				{
					mSp.spriteName = "BuffIcon_AtkDown";
				}
				else
				{
					mSp.spriteName = "BuffIcon_AtkUp";
				}
				break;
			}
			// For damage effects the sign is read the other way round from attack: a negative
			// value (less damage taken) shows the defence-up sprite.
			case SKILL_EFFECT_TYPE.DAMAGE_RATE:
			{
				if( value < 0 )
				{
					mSp.spriteName = "BuffIcon_DefUp";
				}
				else
				{
					mSp.spriteName = "BuffIcon_AtkUp";
				}
				break;
			}
			case SKILL_EFFECT_TYPE.DAMAGE_VALUE:
			{
				if( value < 0 )
				{
					mSp.spriteName = "BuffIcon_DefUp";
				}
				else
				{
					mSp.spriteName = "BuffIcon_AtkUp";
				}
				break;
			}
			case SKILL_EFFECT_TYPE.TURN_START_DAMAGE_VALUE:
			case SKILL_EFFECT_TYPE.TURN_START_DAMAGE_RATE:
			case SKILL_EFFECT_TYPE.TURN_END_DAMAGE_VALUE:
			case SKILL_EFFECT_TYPE.TURN_END_DAMAGE_RATE:
			case SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_VALUE:
			case SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_RATE:
			{
				mSp.spriteName = "BuffIcon_HpDamage";
				break;
			}
			// Other types keep whatever sprite the object already had, and only the turn label
			// changes.
			default:
			{
				break;
			}
		}

		mTurnLabel.text = turn.ToString();
	}
}
