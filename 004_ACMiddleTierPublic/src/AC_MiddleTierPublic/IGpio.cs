/*
 * General-purpose IO access: a bit selection, script names, a Commit call, bit-pattern set and
 * status calls, and a subscribe call.
 */
namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Summary description for IGpio.
	/// </summary>
	public interface IGpio
	{
		#region Members
		int BitIOSelect {get; set;}
		string[] ScriptName {get; set;}
		void Commit();
		void Set( int bitPattern);
		int GetStatus(int bitPattern);
		void Subscribe(object obj);
		#endregion
	}
}
