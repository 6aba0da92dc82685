using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in writes to the process-wide standard output, which the tests capture one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	private static string[] Output (Action run){
		TextWriter console = Console.Out;
		StringWriter written = new StringWriter();
		Console.SetOut(written);
		try {
			run();
		} finally {
			Console.SetOut(console);
		}
		// Each written line ends in a newline, so dropping empty entries removes the piece after
		// the last one; a call that writes nothing gives an empty array.
		return written.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}
	
	[Fact]
	public void JoystickPastThresholdOnAnyAxisRunsElseStands (){
		GameObject scene = new GameObject();
		scene.AddComponent<Animation>();
		characterAnimationBattle battle = scene.AddComponent<characterAnimationBattle>();
		battle.JoystickScript = scene.AddComponent<Joystick>();
		// 0.3 on either axis with the other at zero must run; ±0.2 on both axes, or rest, must
		// stand.
		float[][] running = { new[] { 0f, 0.3f }, new[] { 0f, -0.3f }, new[] { 0.3f, 0f }, new[] { -0.3f, 0f } };
		float[][] standing = { new[] { 0.2f, -0.2f }, new[] { -0.2f, 0.2f }, new[] { 0f, 0f } };
		foreach (float[] position in running.Concat(standing)) {
			battle.JoystickScript.position = new Vector2(position[0], position[1]);
			string[] output = Output(battle.Update);
			// Contains compares array references, which holds because position is one of these
			// same arrays.
			bool runs = running.Contains(position);
			Assert.Equal(new[] { runs ? "CrossFade run" : "CrossFade atstand" }, output);
			Assert.Equal(runs, battle.isMoving);
		}
	}
	
	[Fact]
	public void EveryLinkScriptOpensTheWebAddressItDownloads (){
		string folder = Directory.CreateTempSubdirectory().FullName;
		// The trailing slash makes the folder a base directory, so the script's file name resolves
		// inside it instead of replacing the folder's last segment.
		string replies = new Uri(folder + "/").AbsoluteUri;
		MonoBehaviour[] links = {
			new linkBanner001(), new linkBanner002(), new linkBanner003(), new linkBanner004(),
			new linkBanner005(), new linkBanner006(), new linkTo_ad_us()
		};
		for (int i = 0; i < links.Length; i++) {
			string address = (i % 2 == 0 ? "http" : "https") + "://game.test/" + i;
			File.WriteAllText(Path.Combine(folder, i < 6 ? "linkMyGame00" + (i + 1) + ".txt" : "link_ad_us.txt"), address + "\n");
			Assert.Equal(new[] { "OpenURL " + address }, Output(() => Engine.Start(links[i], replies)));
		}
		Directory.Delete(folder, true);
	}
	
	[Fact]
	public void RepliesThatAreNoWebAddressOrFailToDownloadOpenNothing (){
		string folder = Directory.CreateTempSubdirectory().FullName;
		string replies = new Uri(folder + "/").AbsoluteUri;
		string path = Path.Combine(folder, "linkMyGame001.txt");
		// Null leaves no file, so the download fails and WWW's text stays empty.
		foreach (string reply in new[] { "not an address", "ftp://game.test/file", null }) {
			File.Delete(path);
			if (reply != null) {
				File.WriteAllText(path, reply);
			}
			Assert.Empty(Output(() => Engine.Start(new linkBanner001(), replies)));
		}
		Directory.Delete(folder, true);
	}
	
	[Fact]
	public void FullGameOpensTheStorePageOnce (){
		string[] output = Output(() => Engine.Start(new linkFullGame(), null));
		Assert.Single(output);
		Uri page = new Uri(output[0].Substring("OpenURL ".Length));
		Assert.Equal(Uri.UriSchemeHttp, page.Scheme);
		Assert.EndsWith("amazon.com", page.Host);
	}
}
