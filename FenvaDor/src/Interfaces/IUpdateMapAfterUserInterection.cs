/*
 * Declares callbacks for map movement and showing or hiding the centre target.
 */
namespace FenvaDor.Interfaces
{
	public interface IUpdateMapAfterUserInterection
	{
		void OnUpdateMapAfterUserInterection();
		void OnRemoveCentreTarget();
		void OnDisplayCentreTarget();
		void OnMapMoving();
	}
}
