namespace ProfileInstaller
{
	// trial kind declared by a distribution (setup INF, Misc/TrialType)
	public enum TrialType
	{
		TrialEmpty = 0,
		TrialAbsolute = 1,
		TrialRelative = 2
	}
}
