using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BramelinDrv.CHDU;
using Xunit;

/// <summary>
/// The COM client's part end to end: the example FMComKlient.exe drives the wrapper (001) over FM (002)
/// with the driver in process, on the stand-in CHDU device behind a serial port (a pseudo-terminal,
/// opened by Mono's SerialPort through the stand-in's LD_PRELOAD shim) and the eKasa stand-in.
/// One receipt with two items paid in cash, a deposit, an X and a Z closure, Destroy.
/// </summary>
public class FiscalKomKlientTests
{
	private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

	[Fact]
	public void ComClientRunsReceiptDepositAndClosuresIntoTheChduAndCestaHDD()
	{
		using (ApiFixture f = new ApiFixture()) // a CHDU image with AU and IU, made the manager's way
		{
			f.Api.Close();
			string pos = Path.Combine(f.Dir, "pos");
			string pipe = Path.Combine(f.Dir, "PIPE");
			Directory.CreateDirectory(pos);
			string shim = Path.Combine(f.Dir, "chdu-pty-shim.so");
			Spusti("sh", Cesta("build-shim.sh") + " " + shim, null, null).WaitForExit();
			Assert.True(File.Exists(shim), "shim");

			Process ekasa = Spusti("mono", Cesta("EKasaStub.exe"), null, null);
			Process chdu = Spusti("mono", Cesta("ChduDevice.exe") + " " + f.Image + " --pty " + Path.Combine(pos, "COM5"), null, shim);
			string vystup;
			try
			{
				ekasa.StandardOutput.ReadLine();
				Assert.StartsWith("pty ", chdu.StandardOutput.ReadLine());

				Process klient = Spusti("mono", Cesta("FMComKlient.exe") + " " + pipe + " - 0 " + ApiFixture.Dkp + " " + ApiFixture.Heslo + " 5", pos, shim);
				bool skoncil = klient.WaitForExit(120000);
				if (!skoncil)
					klient.Kill();
				vystup = klient.StandardOutput.ReadToEnd();
				string log = File.Exists(Path.Combine(pipe, "bramelin.log")) ? File.ReadAllText(Path.Combine(pipe, "bramelin.log")) : string.Empty;
				Assert.True(skoncil && klient.ExitCode == 0, vystup + log);
			}
			finally
			{
				chdu.Kill();
				ekasa.Kill();
				chdu.WaitForExit();
				ekasa.WaitForExit();
			}
			Assert.DoesNotContain("CHYBA", vystup);
			Assert.Contains("na uhradu 1.45, zaokruhlenie 0.02, vydat 3.55", vystup);

			// The CHDU image holds the receipt with both items and the deposit.
			List<string> spravy = Spravy(f.Image);
			Assert.Contains(spravy, s => s.Contains("receiptType=\"PD\"") && s.Contains("name=\"Rozok\"") && s.Contains("name=\"Mlieko\""));
			Assert.Contains(spravy, s => s.Contains("receiptType=\"VK\"") && s.Contains("amount=\"100.00\""));

			// The module's copies under CestaHDD: receipt, deposit, the Z closure and the next closure number.
			string den = Path.Combine(pipe, "Printer", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"), DateTime.Now.ToString("dd"));
			string kopia = File.ReadAllText(Path.Combine(den, "0001_PD.html"));
			Assert.Contains("Rozok", kopia);
			// the receipt template prints the header, footer, seller and change the POS gave ParagonUzatvorit
			Assert.True(kopia.Contains("Priklad") && kopia.Contains("Dakujeme za nakup") && kopia.Contains("Pokladnik 1") && kopia.Contains("3.55"), kopia);
			Assert.Single(Directory.GetFiles(den, "*_VK.html"));
			Assert.Single(Directory.GetFiles(Path.Combine(pipe, "Printer", DateTime.Now.ToString("yyyy")), "DU_*.html"));
			Assert.True(File.Exists(Path.Combine(pipe, "DU.txt")));
		}
	}

	private static string Cesta(string subor)
	{
		return Path.Combine(Bin, subor);
	}

	private static Process Spusti(string program, string argumenty, string priecinok, string shim)
	{
		ProcessStartInfo psi = new ProcessStartInfo(program, argumenty)
		{
			UseShellExecute = false,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			WorkingDirectory = priecinok ?? Bin,
		};
		if (shim != null)
			psi.EnvironmentVariables["LD_PRELOAD"] = shim;
		psi.EnvironmentVariables["MONO_IOMAP"] = "all";
		return Process.Start(psi);
	}

	/// <summary>
	/// The request text of every message in the image, read with the library's ChduDriver.
	/// </summary>
	private static List<string> Spravy(string image)
	{
		ChduDriver drv = new ChduDriver(new ChduDriverSettings { PortName = image });
		List<string> spravy = new List<string>();
		long pocet = drv.GetUsedBlockCount();
		for (long i = 0; i < pocet; i++)
		{
			if (drv.ReadBlock(i).BlockIndex.IsStartMessage)
				spravy.Add(drv.ReadMessage(i).Request ?? string.Empty);
		}
		drv.StopDevice();
		return spravy;
	}
}
