/*
 * Runs the example program on the built add-in with scripted Enter presses and dialog answers, and
 * checks the line printed for each click.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ShowGridNumber;
using Xunit;

public class ExampleTests
{
    private static string Run(string clicks, bool?[] answers, params string[] ribbon)
    {
        int dialogs = 0;
        // The WinForms timer ticks inside the modal dialog's message loop and answers the open
        // dialog with the next entry. Null or running past the array cancels, and true also ticks
        // the link option.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            ShowGridLevelNumOKForm form = Application.OpenForms.OfType<ShowGridLevelNumOKForm>().FirstOrDefault();
            if (form == null) return;
            // dialogs advances only when a dialog is open, so a hiding click uses up no answer.
            bool? answer = answers.ElementAtOrDefault(dialogs++);
            form.chkShowLink.Checked = answer == true;
            form.DialogResult = answer == null ? DialogResult.Cancel : DialogResult.OK;
        };
        timer.Start();
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(clicks));
        Console.SetOut(output);
        Program.Main(new[] { typeof(ShowGridApplication).Assembly.Location }.Concat(ribbon).ToArray());
        timer.Dispose();
        return output.ToString().Replace("\n", "|");
    }

    [Fact]
    public void SuiteCommandOnTheRibbonIsPostedInstead()
    {
        Assert.Equal("Enter clicks the button.|posted View_Annotation%TextNote|", Run("\n", new bool?[0], "View_Annotation%HideItemByView", "View_Annotation%TextNote"));
    }

    [Fact]
    public void GridNumbersShowWhereGridsLeaveTheViewAndHideOnTheNextClick()
    {
        // The clicks are cancel, show without links, hide, and show with links; the cancel and
        // hide clicks print empty lines.
        Assert.Equal("Enter clicks the button.||1(0,20) 1(0,-20) 2(10,-20)||1(0,20) 1(0,-20) 2(10,-20) A(-20,8) A(20,8)|",
            Run("\n\n\n\n", new bool?[] { null, false, true }));
    }
}
