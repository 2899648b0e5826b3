/*
 * Runs the example host with avevaop typed in and expects the expired-software alert and no open
 * palette.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void AvevaopAlertsThatTheSoftwareHasExpiredAndOpensNoPalette()
    {
        TextWriter console = Console.Out;
        StringWriter commandLine = new StringWriter();
        Console.SetOut(commandLine);
        // Main reads until ReadLine returns null, so this single line ends its loop.
        Console.SetIn(new StringReader("avevaop\n"));
        try
        {
            Example.Program.Main(new string[0]);
        }
        finally
        {
            // Restored even if Main throws, so later tests print to the real console.
            Console.SetOut(console);
        }
        Assert.Contains("您使用的软件已过期", commandLine.ToString());
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.Text == "MELNOVO Profile Editor");
    }
}
