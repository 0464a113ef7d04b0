/// <summary>
/// Defines four named int constants, numbered zero through three in declared order; Wacky, being
/// zero, is the default value.
/// </summary>
public enum StudioPrivacyPolicy
{
	Wacky,
	FunFilled,
	Prism,
	Ios
}
