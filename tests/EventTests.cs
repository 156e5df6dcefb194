using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PDF417ActiveXLib;
using PDF417ActiveXLib.StandIn;
using Xunit;

public class EventTests : IDisposable
{
    readonly PDF417CtrlStandIn standIn = new PDF417CtrlStandIn("events");
    readonly List<string> log = new List<string>();

    PDF417Ctrl Control => standIn;

    /// <summary>The final release: leaves no connection point for the garbage collector to release.</summary>
    public void Dispose()
    {
        standIn.Dispose();
    }

    /// <summary>References that COM objects, such as the provider's connection point, hold on the control.</summary>
    int ComReferences()
    {
        // The AddRef done by GetIUnknownForObject is undone at once, so the count that Release
        // returns is what other holders still keep.
        IntPtr unknown = Marshal.GetIUnknownForObject(standIn);
        return Marshal.Release(unknown);
    }

    [Fact]
    public void EachEventReachesOnlyItsOwnSubscriber()
    {
        Control.add_LButtonDown((f, x, y) => log.Add($"LButtonDown {f} {x} {y}"));
        Control.add_LButtonUp((f, x, y) => log.Add($"LButtonUp {f} {x} {y}"));
        Control.add_MouseMove((f, x, y) => log.Add($"MouseMove {f} {x} {y}"));
        Control.add_LButtonDblClk((f, x, y) => log.Add($"LButtonDblClk {f} {x} {y}"));
        Control.add_RButtonDblClk((f, x, y) => log.Add($"RButtonDblClk {f} {x} {y}"));
        Control.add_RButtonDown((f, x, y) => log.Add($"RButtonDown {f} {x} {y}"));
        Control.add_RButtonUp((f, x, y) => log.Add($"RButtonUp {f} {x} {y}"));
        Control.add_Click(() => log.Add("Click"));
        Control.add_DblClick(() => log.Add("DblClick"));

        standIn.LeftClick(1, 2);
        standIn.LeftDoubleClick(3, 4);
        standIn.RightClick(5, 6);
        standIn.RightDoubleClick(7, 8);
        standIn.MouseMove(4, 9, 10);

        Assert.Equal(new[] { "LButtonDown 1 1 2", "LButtonUp 0 1 2", "Click", "LButtonDblClk 1 3 4", "DblClick",
            "RButtonDown 2 5 6", "RButtonUp 0 5 6", "RButtonDblClk 2 7 8", "MouseMove 4 9 10" }, log);
    }

    [Fact]
    public void SameDelegateAddedTwiceRunsTwiceAndNeedsTwoRemoves()
    {
        _IPDF417CtrlEvents_ClickEventHandler click = () => log.Add("Click");
        Control.add_Click(click);
        Control.add_Click(click);
        standIn.LeftClick(0, 0);
        Assert.Equal(2, log.Count);

        // A delegate that was never added matches no sink, so both sinks stay advised.
        Control.remove_Click(() => log.Add("never added"));
        Assert.Equal(2, standIn.AdvisedSinks);
        // One remove takes away one of the two sinks, so the next click logs once: 2 + 1 = 3
        // entries.
        Control.remove_Click(click);
        standIn.LeftClick(0, 0);
        Assert.Equal(3, log.Count);
        Control.remove_Click(click);
        standIn.LeftClick(0, 0);
        Assert.Equal(3, log.Count);
    }

    [Fact]
    public void LastRemoveReleasesTheConnectionPointAndALaterAddFindsItAgain()
    {
        _IPDF417CtrlEvents_MouseMoveEventHandler move = (f, x, y) => log.Add("MouseMove");
        Control.add_MouseMove(move);
        Assert.NotEqual(0, ComReferences());

        Control.remove_MouseMove(move);
        Assert.Equal(0, standIn.AdvisedSinks);
        // With its last sink gone, the provider has released the connection point, so the count
        // falls to 0.
        Assert.Equal(0, ComReferences());

        Control.add_MouseMove(move);
        standIn.MouseMove(0, 1, 1);
        Assert.Equal(new[] { "MouseMove" }, log);
    }

    [Fact]
    public void DisposeUnadvisesEverySink()
    {
        Control.add_Click(() => log.Add("Click"));
        Control.add_RButtonDown((f, x, y) => log.Add("RButtonDown"));

        standIn.Dispose();
        // After Dispose no sink is advised, so these gestures log nothing.
        standIn.LeftClick(0, 0);
        standIn.RightClick(0, 0);

        Assert.Empty(log);
        Assert.Equal(0, standIn.AdvisedSinks);
        Assert.Equal(0, ComReferences());
    }
}
