/*
 * Console entry point that runs IdentifyEncoding on a fixed web address and prints the detected
 * encoding name.
 */
using System;
using System.IO;

class AppTest
{
	[STAThread]
	public static void Main(string[] argc){
		CommonClassLib.IdentifyEncoding ef1 = new
		CommonClassLib.IdentifyEncoding();

		String enc = null;

		argc =
"http://china5.nikkeibp.co.jp/china/news/com/200307/pr_com200307170131.html".
			Split(new char[]{'?'});
		if (argc[0].StartsWith("http://"))
		{
			// An invalid Uri or any exception from GetEncodingName is written to standard error
			// and leaves enc null, so an empty line is printed.
			try
			{
				enc = ef1.GetEncodingName(new Uri(argc[0]));
			}
			catch (Exception e)
			{
				System.Console.Error.WriteLine("Bad URL " + e.ToString());
			}
		}
		String bbb="";
		if (bbb.Length > 0)
		{
			System.IO.FileInfo fi2=new FileInfo(bbb);
			StreamReader sr = new StreamReader(bbb,ef1.GetEncoding(ef1.GetEncodingName(fi2)));
		}
		System.Console.Out.WriteLine(enc);
	}
}
