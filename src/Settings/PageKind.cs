namespace Settings
{
	/// <summary>
	/// ツリーの項目の種類
	/// </summary>
	internal enum PageKind
	{
		NonPage,
		Page,
	}
}
