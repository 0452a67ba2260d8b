/*
 * Static helpers that read and set the draw order of UI panels and widgets, kept in a singleton
 * component that survives scene loads. A panel's order is stored twice: `depth` holds the int sort
 * value and `mPanelDepth` holds a `PANEL_DEPTH` band. The insert methods write both, so later band
 * searches see the new panel. `InsertPanelFromPanelDepth` walks the UIRoot and SystemUIRoot
 * hierarchies and stacks a panel just above the others in its band.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

	public class UIDepthManager : CSingletonMonoBehaviour<UIDepthManager>
	{
		public static void Create()
		{
			if (Instance == null)
			{
			}
		}

		private void Awake()
		{
			// A duplicate removes only this component here, and `OnDestroy` then removes its
			// GameObject.
			if (this != Instance)
			{
				Destroy(this);
				return;
			}
			DontDestroyOnLoad(gameObject);
		}

		private void OnDestroy()
		{
			// This also runs for the duplicate removed in `Awake`, so that object's GameObject
			// goes too.
			Destroy(gameObject);
		}

		/// <summary>
		/// Named bands sit 100 apart, and `InsertPanelFromPanelDepth` treats each band as [value,
		/// value + 100). The gacha values 401 to 415 therefore fall inside the UI2_1 band.
		/// </summary>
		public enum PANEL_DEPTH
		{
			NONE = -100,
			DEFAULT = 0,
			UI1_1 = 100,
			UI1_2 = 200,
			POPUP_WINDOW1 = 300,
			UI2_1 = 400,
			GACHA_DOOR_NORMAL = 401,
			GACHA_DOOR_PREMIUM = 402,
			GACHA_DOOR_EVENT = 403,
			GACHA_EFFECT_ADD_1 = 404,
			GACHA_EFFECT_ADD_2 = 405,
			GACHA_EFFECT_ADD_3 = 406,
			GACHA_EFFECT_1 = 407,
			GACHA_EFFECT_2 = 408,
			GACHA_EFFECT_3 = 409,
			GACHA_EXCLAMATION = 410,
			GACHA_SILHOUETTE = 411,
			GACHA_MOBCHARA_BRONZE = 412,
			GACHA_MOBCHARA_SILVER = 413,
			GACHA_MOBCHARA_GOLD = 414,
			GACHA_TOUCH = 415,
			UI2_2 = 500,
			POPUP_WINDOW2 = 600,
			LOADING = 800,
			SYSTEM_WINDOW = 900,
			LETTER_BOX = 1000,
			FOREGROUND = 9999,
		};

		/// <summary>
		/// If no panel is given, it uses the UIPanel on the first UIRoot found. It returns 0 when
		/// the panel draws no widgets, which looks the same as a real minimum of 0.
		/// </summary>
		public static int GetWidgetDepthMin(UIPanel panel = null)
		{
			if(panel == null)
			{
				panel = FindObjectOfType<UIRoot>().GetComponent<UIPanel>();
			}
			List<UIWidget> all = new List<UIWidget>(panel.widgets.ToArray());
			// Only widgets whose own panel is this one are kept.
			List<UIWidget> widgetList = all.FindAll(n => n.panel == panel);
			if (widgetList.Count == 0)
			{
				return 0;
			}

			int depth = Int32.MaxValue;
			widgetList.ForEach(n =>
			{
				if (n.depth < depth)
				{
					depth = n.depth;
				}
			});

			all.Clear();
			all = null;

			return depth;
		}

		public static int GetWidgetDepthMax(UIPanel panel = null)
		{
			if (panel == null)
			{
				panel = FindObjectOfType<UIRoot>().GetComponent<UIPanel>();
			}
			List<UIWidget> all = new List<UIWidget>(panel.widgets.ToArray());
			List<UIWidget> widgetList = all.FindAll(n => n.panel == panel);
			if (widgetList.Count == 0)
			{
				return 0;
			}

			int depth = Int32.MinValue;
			widgetList.ForEach(n =>
			{
				if (n.depth > depth)
				{
					depth = n.depth;
				}
			});

			all.Clear();
			all = null;

			return depth;
		}

		/// <summary>
		/// With no panels in the scene, Int32.MaxValue is returned unchanged.
		/// </summary>
		public static int GetPanelDepthMin()
		{
			List<UIPanel> all = new List<UIPanel>(FindObjectsOfType<UIPanel>());

			int depth = Int32.MaxValue;
			all.ForEach(n =>
			{
				if(n.depth < depth)
				{
					depth = n.depth;
				}
			});

			all.Clear();
			all = null;

			return depth;
		}

		/// <summary>
		/// With no panels in the scene, Int32.MinValue is returned.
		/// </summary>
		public static int GetPanelDepthMax()
		{
			List<UIPanel> all = new List<UIPanel>(FindObjectsOfType<UIPanel>());

			int depth = Int32.MinValue;
			all.ForEach(n =>
			{
				if (n.depth > depth)
				{
					depth = n.depth;
				}
			});

			all.Clear();
			all = null;

			return depth;
		}
		

		public static int GetPanelDepth(UIPanel panel)
		{
			if(panel == null)
			{
				// This matches `PANEL_DEPTH.NONE`.
				return (-100);
			}
			return (int)panel.mPanelDepth;
		}

		public static void InsertPanelDepth(UIPanel basePanel, UIPanel insertPanel, int addIndex = 1)
		{
			// For example, a base depth of 305 with the default addIndex gives 306.
			insertPanel.depth = basePanel.depth + addIndex;
			insertPanel.mPanelDepth = basePanel.mPanelDepth + addIndex;
		}

		public static void InsertPanelDepth(UIDepthManager.PANEL_DEPTH panelDepth, UIPanel insertPanel, int addIndex = 1)
		{
			if(insertPanel != null)
			{
				insertPanel.depth = (int)panelDepth + addIndex;
				// The sum can be an unnamed enum value, for example `UI1_1` + 1 = 101.
				insertPanel.mPanelDepth = panelDepth + addIndex;
			}
		}

		public static void InsertWidgetDepth(UIWidget baseWidget, UIWidget insertWidget, int addIndex = 1)
		{
			insertWidget.depth = baseWidget.depth + addIndex;
		}

		public static void InsertPanelFromPanelDepth(UIDepthManager.PANEL_DEPTH panelDepth, UIPanel insertPanel)
		{
			List<UIPanel> panelList = new List<UIPanel>();

			GameObject uiRoot = GameObject.Find("UIRoot");
			if (uiRoot != null)
			{
				SearchUIPanel(ref panelList, uiRoot.transform);
			}

			GameObject systemUIRoot = GameObject.Find("SystemUIRoot");
			if (systemUIRoot != null)
			{
				SearchUIPanel(ref panelList, systemUIRoot.transform);
			}

			// Take POPUP_WINDOW1 (300): panels with band 300 to 399 count. If their highest
			// `depth` is 305, the insert gets 306, and with none it gets 301.
			int maxDepth = (int)panelDepth;
			foreach (var panel in panelList)
			{
				// A negative result, or one of 100 or more, belongs to another band and is
				// skipped.
				int subDepth = (panel.mPanelDepth - panelDepth);
				if (0 <= subDepth && subDepth < (int)PANEL_DEPTH.UI1_1 && maxDepth < panel.depth)
				{
					maxDepth = panel.depth;
				}
			}

			insertPanel.depth = maxDepth + 1;
			insertPanel.mPanelDepth = (PANEL_DEPTH)maxDepth + 1;
		}

		private static void SearchUIPanel(ref List<UIPanel> list, Transform obj)
		{
			// Depth-first, so children are added before their parent.
			int count = obj.childCount;
			for (int i = 0; i < count; i++)
			{
				Transform childObj = obj.transform.GetChild(i);
				SearchUIPanel(ref list, childObj);
			}

			UIPanel panel = obj.GetComponent<UIPanel>();
			if(panel != null)
			{
				list.Add(panel);
			}
		}
	}
