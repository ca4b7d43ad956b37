/// <summary>
/// The store publisher that TsAdsManager.LoadMoreFun searches for.
/// </summary>
public enum AccountName
{
	JalvaNex,
	DorralorStudio,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
