namespace Product.CustomControls
{
	/// <summary>
	/// Result codes of the renderer's messages, as the Windows error codes they are.
	/// </summary>
	public static class Error
	{
		public const int ERROR_SUCCESS = 0;
	}
}
