/*
 * Exercises four custom controls without a host form: turning a pager within its total, clearing
 * an IP field that receives a letter, applying a default date preset, and saving and restoring the
 * ticked items of a grouped tree.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using Xunit;

// Mono's Windows Forms is not thread-safe: the classes' controls are made one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXSANIX.Core.Controls.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void TurnPageControlTurnsToAPageWithinTheTotal()
        {
            TurnPageControl pager = new TurnPageControl();
            int turns = 0;
            pager.PageTurned += (sender, e) => turns++;
            // The total is set first so that page 3 lies within it.
            pager.TotalPageNumber = 5;

            pager.CurPageNumber = 3;

            // Moving to a new page raises PageTurned exactly once.
            Assert.Equal(1, turns);
            Assert.Equal(3, pager.CurPageNumber);
        }

        [Fact]
        public void IpBoxFieldPastedWithALetterBeforeADigitIsCleared()
        {
            IpBox box = new IpBox();
            // txtIp1 is private, so it is read through reflection.
            TextBox field = (TextBox)typeof(IpBox).GetField("txtIp1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);

            field.Text = "a1";

            Assert.Equal("", field.Text);
        }

        [Fact]
        public void DateSelectorAppliesADefaultPreset()
        {
            DateSelector selector = new DateSelector();
            // The -6 and 0 are day offsets from today; the test expects this preset to be applied
            // as soon as it is added.
            selector.AddDateRange("7 days", -6, 0, true);

            Assert.Equal(DateTime.Today.AddDays(-6), selector.StartDateTime.Value.Date);
            Assert.Equal(DateTime.Today, selector.EndDateTime.Value.Date);
        }

        [Fact]
        public void CheckTreeViewReturnsTheCheckedItemsAndRestoresTheirPositions()
        {
            IXSANIXCheckTreeView tree = new IXSANIXCheckTreeView();
            tree.AddGroup("D1", "Cardiology", "M1", "ECG-1");
            tree.AddGroup("D1", "Cardiology", "M2", "ECG-2");
            tree.AddGroup("D2", "Ward", "M3", "ECG-3");

            // Counting nodes in order (D1 0, M1 1, M2 2, D2 3, M3 4), indexes 2 and 4 are M2 and
            // M3, as the asserts check.
            tree.CheckItemIndex = new ArrayList { 2, 4 };

            Assert.Equal(new[] { "M2", "M3" }, tree.GetSelectedItmesCode());
            Assert.Equal(new[] { "ECG-2", "ECG-3" }, tree.GetSelectedItmes());
            ArrayList saved = tree.CheckItemIndex;
            tree.CheckAll();
            Assert.Equal(3, tree.GetSelectedItmesCode().Length);
            // The saved list restores the earlier ticks after CheckAll has ticked all three items.
            tree.CheckItemIndex = saved;
            Assert.Equal(new ArrayList { 2, 4 }, tree.CheckItemIndex);
        }
    }
}
