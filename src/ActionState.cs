namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Known action processing states for an action processing node of the distributed
	/// action controller portion of SAL. Depending upon the context in which an object is used,
	/// 'ActionState' may mean the current state of action processing or the final desired
	/// action processing state.
	/// </summary>
	public enum ActionState
	{
		/// <summary>
		/// Processing an action was aborted before action completed.
		/// </summary>
		Aborting = 0,

		/// <summary>
		/// Processing an action was cancelled before action completed.
		/// </summary>
		Cancelling = 1,

		/// <summary>
		/// Processing an action; not completed.
		/// </summary>
		Executing = 2,

		/// <summary>
		/// Processing an action failed to complete successfully.
		/// </summary>
		Failed = 3,

		/// <summary>
		/// Processing an action did complete successfully.
		/// </summary>
		Finished = 4,
		
		/// <summary>
		/// Processing an action is ready to begin execution.
		/// </summary>
		Ready = 5,

		/// <summary>
		/// Processing an action node is not available.
		/// </summary>
		Unavailable = 6
	}
}
