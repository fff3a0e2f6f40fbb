public static class HelperTools {
	/// <summary>
	/// Writes seconds as minutes, seconds and hundredths, "mm:ss.ff".
	/// </summary>
	public static string timeString2(float seconds) {
		int hundredths = (int)System.Math.Round(seconds * 100);
		return string.Format("{0:00}:{1:00}.{2:00}", hundredths / 6000, hundredths / 100 % 60, hundredths % 100);
	}
}
