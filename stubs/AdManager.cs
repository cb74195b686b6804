// Stand-in for the ad service, which is not rebuilt here: it shows no ad and only says that one was asked for.
public static class AdManager
{
	public static void showAdMobAd()
	{
		System.Console.WriteLine("AdManager.showAdMobAd(): ad asked for, none shown");
	}
}
