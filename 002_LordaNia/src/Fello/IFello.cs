/*
 * Contract with Initialize and Update plus notification calls timed either by seconds or by a long
 * time value; each takes a label.
 */
namespace Fello
{
	public interface IFello
	{
		void Initialize();
		void Update();

		void SetNotification(
			int sec,
			string message,
			string label);

		void ScheduleLocalNotification(
			string text,
			long unixtime,
			string label);

		void CancelLocalNotification( string label );
		void onLaunchFromNotification( string param );
	}
}
