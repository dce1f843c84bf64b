/*
 * Handles text entry, preset filling and saving for a group of numeric DomainUpDown controls and
 * related settings on a form. Each of the domainUpDown33 to domainUpDown62 Leave handlers parses
 * the typed text, passes it through Abs5, and selects the first list item with an equal value. It
 * falls back to item index 62 when nothing matches or parsing throws. The six preset buttons call
 * Preset with different coefficients, which fills every panel3 control named with the
 * "domainUpDown" prefix with a value computed from its numeric Tag. The accept button copies
 * checkboxes, radio-button plans, two digit strings and, for qualifying versions, each of those
 * controls' values into atsList.currentATSData.allSys. It then runs the read and write calls and
 * closes hiLevelIO.
 */
#region

using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BmpAnimation;
using HiLevelIO;
using OtherFunc;
using SmoothProgressBar;
using Types;

#endregion

namespace WinConf500_CSharp
{
  /// <summary>
  /// Summary description for TAllSysForm.
  /// </summary>
  public partial class TAllSysForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// This event-handling method filters improperly formatted domainUpDown62 entries.
    /// </summary>
    private void domainUpDown62_Leave(object sender, System.EventArgs e)
    {
      // The whole check sits in a try, so any exception from double.Parse on the typed text or on
      // an item string ends in the index-62 fallback in the catch.
      try
      {
        bool foundValue = false;
        // The literal 01.0 is just 1.0. This default is used unchanged, without Abs5, when the box
        // is empty, so an empty entry selects an item reading 1 if the list has one, otherwise
        // index 62.
        double value = 01.0;

        if (domainUpDown62.Text != "")
        {
          // Dots become commas before parsing, so "2.5" and "2,5" give the same string, and under
          // a culture whose decimal separator is a comma both parse as 2.5. The item strings below
          // are parsed without this replacement.
          value = double.Parse(domainUpDown62.Text.Replace('.', ','));
          // The search below compares Abs5's result, not the number as typed.
          value = Abs5(value);
        }

        // A linear search with exact double equality: the first equal item wins, so if items
        // repeat, the lowest index is chosen.
        for (int i = 0; i < domainUpDown62.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown62.Items[i].ToString()))
          {
            foundValue = true;

            // Setting SelectedIndex replaces the typed text with the item's own text, so a match
            // also normalizes how the entry is written.
            domainUpDown62.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          // No item equals the value, so the control is reset to index 62 instead of keeping the
          // typed text. The list therefore needs at least 63 items.
          domainUpDown62.SelectedIndex = 62;
        }
      }
      catch
      {
        // A parse failure lands on the same index 62 as a missing match.
        domainUpDown62.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Same procedure as domainUpDown62_Leave, for domainUpDown61. It parses with dots turned into
    /// commas, applies Abs5, selects the first equal item, and otherwise selects index 62.
    /// </summary>
    private void domainUpDown61_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown61.Text != "")
        {
          value = double.Parse(domainUpDown61.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown61.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown61.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown61.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown61.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown61.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Example for domainUpDown60: an empty box keeps the default 1.0, skips Abs5, and selects the
    /// first item that parses to 1, or index 62 if none does.
    /// </summary>
    private void domainUpDown60_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown60.Text != "")
        {
          value = double.Parse(domainUpDown60.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown60.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown60.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown60.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown60.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown60.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Example for domainUpDown59: the text "abc" makes double.Parse throw, so the catch sets index
    /// 62 without any search.
    /// </summary>
    private void domainUpDown59_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown59.Text != "")
        {
          value = double.Parse(domainUpDown59.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown59.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown59.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown59.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown59.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown59.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Matching is by number, not by string: an item "2,50" matches a typed "2.5" whenever both
    /// parse to the same double and Abs5 leaves it unchanged.
    /// </summary>
    private void domainUpDown58_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown58.Text != "")
        {
          value = double.Parse(domainUpDown58.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown58.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown58.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown58.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown58.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown58.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// break leaves the loop at the first match, so later items are never parsed. A non-numeric
    /// item after the match does nothing, but one before it sends control to the catch.
    /// </summary>
    private void domainUpDown57_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown57.Text != "")
        {
          value = double.Parse(domainUpDown57.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown57.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown57.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown57.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown57.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown57.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Each of these handlers reads and sets only its own control; none of them touches another
    /// control or AllSys.
    /// </summary>
    private void domainUpDown56_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown56.Text != "")
        {
          value = double.Parse(domainUpDown56.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown56.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown56.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown56.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown56.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown56.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// With an empty item list the loop body never runs and foundValue stays false, so the handler
    /// goes straight to the index-62 assignment.
    /// </summary>
    private void domainUpDown55_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown55.Text != "")
        {
          value = double.Parse(domainUpDown55.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown55.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown55.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown55.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown55.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown55.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Text made only of spaces is not equal to "", so double.Parse is tried, throws, and the catch
    /// selects index 62.
    /// </summary>
    private void domainUpDown54_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown54.Text != "")
        {
          value = double.Parse(domainUpDown54.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown54.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown54.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown54.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown54.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown54.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// The fallback index is the same constant 62 in every handler, so each of these lists must
    /// hold at least 63 items for the fallback to succeed.
    /// </summary>
    private void domainUpDown53_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown53.Text != "")
        {
          value = double.Parse(domainUpDown53.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown53.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown53.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown53.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown53.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown53.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Example: typed "1.5" becomes "1,5" before parsing, and Abs5 of that number is then compared
    /// with each parsed item in turn.
    /// </summary>
    private void domainUpDown52_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown52.Text != "")
        {
          value = double.Parse(domainUpDown52.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown52.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown52.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown52.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown52.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown52.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// After a normal return the control shows one of its own items, either the matched one or item
    /// 62.
    /// </summary>
    private void domainUpDown51_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown51.Text != "")
        {
          value = double.Parse(domainUpDown51.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown51.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown51.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown51.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown51.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown51.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Each item is parsed from its ToString text on every call, so the items must be numeric
    /// strings in the current culture's format.
    /// </summary>
    private void domainUpDown50_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown50.Text != "")
        {
          value = double.Parse(domainUpDown50.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown50.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown50.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown50.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown50.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown50.SelectedIndex = 62;
      }
    }

    private void domainUpDown49_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown49.Text != "")
        {
          value = double.Parse(domainUpDown49.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown49.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown49.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown49.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown49.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown49.SelectedIndex = 62;
      }
    }

    private void domainUpDown48_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown48.Text != "")
        {
          value = double.Parse(domainUpDown48.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown48.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown48.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown48.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown48.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown48.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// These handlers only change the selection. The values reach AllSys.Weakness only in
    /// acceptButton_Click, which reads each control's Text.
    /// </summary>
    private void domainUpDown47_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown47.Text != "")
        {
          value = double.Parse(domainUpDown47.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown47.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown47.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown47.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown47.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown47.SelectedIndex = 62;
      }
    }

    private void domainUpDown46_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown46.Text != "")
        {
          value = double.Parse(domainUpDown46.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown46.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown46.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown46.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown46.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown46.SelectedIndex = 62;
      }
    }

    private void domainUpDown45_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown45.Text != "")
        {
          value = double.Parse(domainUpDown45.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown45.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown45.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown45.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown45.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown45.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Preset also writes text into controls with this name prefix. That text is normalized here
    /// only when focus leaves the control, if this handler is attached to its Leave event.
    /// </summary>
    private void domainUpDown44_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown44.Text != "")
        {
          value = double.Parse(domainUpDown44.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown44.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown44.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown44.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown44.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown44.SelectedIndex = 62;
      }
    }

    private void domainUpDown43_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown43.Text != "")
        {
          value = double.Parse(domainUpDown43.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown43.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown43.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown43.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown43.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown43.SelectedIndex = 62;
      }
    }

    private void domainUpDown42_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown42.Text != "")
        {
          value = double.Parse(domainUpDown42.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown42.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown42.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown42.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown42.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown42.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// A typed "-31", the same text Preset writes for clamped values, is parsed and passed through
    /// Abs5 like any other entry before the search.
    /// </summary>
    private void domainUpDown41_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown41.Text != "")
        {
          value = double.Parse(domainUpDown41.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown41.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown41.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown41.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown41.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown41.SelectedIndex = 62;
      }
    }

    private void domainUpDown40_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown40.Text != "")
        {
          value = double.Parse(domainUpDown40.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown40.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown40.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown40.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown40.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown40.SelectedIndex = 62;
      }
    }

    private void domainUpDown39_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown39.Text != "")
        {
          value = double.Parse(domainUpDown39.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown39.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown39.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown39.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown39.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown39.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// Negative entries are parsed normally, and whatever Abs5 returns for them is the value the
    /// items are matched against.
    /// </summary>
    private void domainUpDown38_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown38.Text != "")
        {
          value = double.Parse(domainUpDown38.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown38.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown38.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown38.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown38.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown38.SelectedIndex = 62;
      }
    }

    private void domainUpDown37_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown37.Text != "")
        {
          value = double.Parse(domainUpDown37.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown37.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown37.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown37.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown37.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown37.SelectedIndex = 62;
      }
    }

    private void domainUpDown36_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown36.Text != "")
        {
          value = double.Parse(domainUpDown36.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown36.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown36.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown36.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown36.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown36.SelectedIndex = 62;
      }
    }

    private void domainUpDown35_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown35.Text != "")
        {
          value = double.Parse(domainUpDown35.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown35.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown35.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown35.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown35.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown35.SelectedIndex = 62;
      }
    }

    private void domainUpDown34_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown34.Text != "")
        {
          value = double.Parse(domainUpDown34.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown34.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown34.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown34.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown34.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown34.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// domainUpDown33 through domainUpDown62 share this exact logic and differ only in the control
    /// they act on, so a change to one should be made to all thirty.
    /// </summary>
    private void domainUpDown33_Leave(object sender, System.EventArgs e)
    {
      try
      {
        bool foundValue = false;
        double value = 01.0;

        if (domainUpDown33.Text != "")
        {
          value = double.Parse(domainUpDown33.Text.Replace('.', ','));
          value = Abs5(value);
        }

        for (int i = 0; i < domainUpDown33.Items.Count; i++)
        {
          if (value == double.Parse(domainUpDown33.Items[i].ToString()))
          {
            foundValue = true;

            domainUpDown33.SelectedIndex = i;

            break;
          }
        }

        if (!foundValue)
        {
          domainUpDown33.SelectedIndex = 62;
        }
      }
      catch
      {
        domainUpDown33.SelectedIndex = 62;
      }
    }

    /// <summary>
    /// The six preset coefficients rise in steps of 1.7: 10, 11.7, 13.4, 15.1, 16.8 and 18.5.
    /// </summary>
    private void presetButton1_Click(object sender, System.EventArgs e)
    {
      Preset(10);

      // Focusing the button moves focus off the last control Preset focused, which raises that
      // control's Leave event as well.
      presetButton1.Focus();
    }

    private void presetButton2_Click(object sender, System.EventArgs e)
    {
      // With coefficient 11.7, a control whose Tag is 11 gets -11.7 * log10(10) = -11.7 before
      // Abs5.
      Preset(11.7);

      presetButton2.Focus();
    }

    private void presetButton3_Click(object sender, System.EventArgs e)
    {
      Preset(13.4);

      presetButton3.Focus();
    }

    private void presetButton4_Click(object sender, System.EventArgs e)
    {
      // With coefficient 15.1, a Tag of 101 gives -15.1 * 2 = -30.2. That is above -31, so it is
      // not clamped.
      Preset(15.1);

      presetButton4.Focus();
    }

    private void presetButton5_Click(object sender, System.EventArgs e)
    {
      Preset(16.8);

      presetButton5.Focus();
    }

    private void presetButton6_Click(object sender, System.EventArgs e)
    {
      // With coefficient 18.5, a Tag of 101 gives -37, which is not above -31, so the text becomes
      // "-31".
      Preset(18.5);

      presetButton6.Focus();
    }

    /// <summary>
    /// Writes -k * log10(Tag - 1) into each matching control, with Tag parsed as a double and any
    /// result at or below -31 replaced by "-31". Example with k = 10: Tag 11 gives -10, Tag 2 gives
    /// 0, and Tag 1001 gives -30.
    /// </summary>
    private void Preset(double k)
    {
      double value;

      // Controls are visited in panel3.Controls order. Controls outside panel3, or without the
      // "domainUpDown" name prefix, are left alone.
      foreach (Control control in panel3.Controls)
      {
        if (control.Name.StartsWith("domainUpDown"))
        {
          // Focus moves to each control before its text is set, so focus leaving the previous
          // control raises that control's Leave event. If the Leave handlers above are attached,
          // each value written in the previous pass is then snapped to a list item.
          control.Focus();
          // A Tag of 1 gives log10(0), which is negative infinity, so value becomes positive
          // infinity for a positive k and passes the -31 test. A Tag that does not parse as a
          // double throws out of Preset.
          value = -k * Math.Log10(Double.Parse(control.Tag.ToString()) - 1);
          // Values at or below -31 skip Abs5, and the literal text "-31" is written instead.
          if (value > -31)
          {
            // Abs5's result is turned into text with ToString, which uses the current culture's
            // number format.
            control.Text = Abs5(value).ToString();
          }
          else
          {
            control.Text = "-31";
          }
        }
      }
    }

    /// <summary>
    /// Copies the form's state into atsList.currentATSData.allSys and then runs the read, write and
    /// close calls. With no try block, an exception from any parse or call stops the method before
    /// the later steps and before write is set.
    /// </summary>
    private void acceptButton_Click(object sender, System.EventArgs e)
    {
      int prgPlan;

      TATSData.TAllSys AllSys = atsList.currentATSData.allSys;

      // Each checkbox's Checked state goes into the boolean property it is paired with here, one
      // assignment per checkbox.
      AllSys.TarifOn = tarifOnCheckBox.Checked;
      AllSys.InnerCallWr = innerCallWrCheckBox.Checked;
      AllSys.InCallWr = inCallWrCheckBox.Checked;
      AllSys.AppConfigWr = appConfigWrCheckBox.Checked;
      AllSys.OutCallWr = outCallWrCheckBox.Checked;
      AllSys.MGMNCallWr = mgMNCallWrCheckBox.Checked;
      AllSys.AutoDeleting = autoDeletingCheckBox.Checked;
      AllSys.UniformlySL = uniformlySLCheckBox.Checked;
      AllSys.LongRing = longRingCheckBox.Checked;
      AllSys.RedirectByAnotherDay = redirectByAnotherDayCheckBox.Checked;
      AllSys.SilentSLCallInTalk = SilentSLCallInTalkCheckBox.Checked;
      AllSys.DisaStyle = disaStyleCheckBox.Checked;

      // Only the 4-digit button is tested, so any other state, including none checked, gives 3.
      if (appNum4DigitRadioButton.Checked)
      {
        AllSys.AppNumPlan = 4;
      }
      else
      {
        AllSys.AppNumPlan = 3;
      }

      // The first checked button decides: 3-digit, then 4-digit, and 5 when neither is checked.
      if (prg3DigitRadioButton.Checked)
      {
        prgPlan = 3;
      }
      else if (prg4DigitRadioButton.Checked)
      {
        prgPlan = 4;
      }
      else
      {
        prgPlan = 5;
      }

      AllSys.PrgNumPlan = prgPlan;

      // Same first-match pattern: 2, then 3, and 4 as the fallback when neither of the first two
      // buttons is checked.
      if (direct2DigitsRadioButton.Checked)
      {
        AllSys.DirectsPlan = 2;
      }
      else if (direct3DigitsRadioButton.Checked)
      {
        AllSys.DirectsPlan = 3;
      }
      else
      {
        AllSys.DirectsPlan = 4;
      }

      // Only the 3-digit button is tested, so anything else gives 4.
      if (extNum3DigitsRadioButton.Checked)
      {
        AllSys.ExtNumsPlan = 3;
      }
      else
      {
        AllSys.ExtNumsPlan = 4;
      }

      // Both strings take the raw text box text and are then cut to at most 4 characters; for
      // example "81234" becomes "8123". Shorter or empty text is kept as it is.
      AllSys.MGDigit = mgTextBox.Text;
      AllSys.MNDigit = mnTextBox.Text;

      if (AllSys.MGDigit.Length > 4)
      {
        AllSys.MGDigit = AllSys.MGDigit.Substring(0, 4);
      }
      if (AllSys.MNDigit.Length > 4)
      {
        AllSys.MNDigit = AllSys.MNDigit.Substring(0, 4);
      }

      // The build number is cut out of the full version string: the text after the marker "сборка
      // " up to the next ';'. For "... сборка 57; ..." the substring is "57", and Int32.Parse
      // gives 57.
      string s = AllSys.status.GetFullSoftVersion();
      s = s.Substring(s.IndexOf("сборка ") + "сборка ".Length);
      s = s.Substring(0, s.IndexOf(';'));
      int build = Int32.Parse(s);

      // Weakness is filled only when VersionCompare against "2.4" returns true, or when poVersion
      // is exactly "2.3" with a build above 52, so build 52 itself does not qualify. The test uses
      // the status already held in AllSys, before the ReadATS call below. build is parsed even
      // when this branch is skipped.
      if ((TCommonFunctions.VersionCompare(AllSys.status.poVersion, "2.4")) || ((AllSys.status.poVersion == "2.3") && (build > 52)))
      {
        int index;
        foreach (Control control in panel3.Controls)
        {
          if (control.Name.StartsWith("domainUpDown"))
          {
            // Here Tag is parsed as an integer and offset by 3, so Tag "3" fills Weakness[0] and
            // Tag "33" fills Weakness[30]. A Tag containing a decimal point makes Int32.Parse
            // throw, even though Preset reads Tag as a double.
            index = Int32.Parse(control.Tag.ToString()) - 3;
            // The text is parsed with the current culture and without the dot-to-comma replacement
            // the Leave handlers apply.
            AllSys.Weakness[index] = double.Parse(control.Text);
          }
        }
      }

      // The calls run in this order: InitializeComm with atsList.options, then status.ReadATS,
      // then AllSys.WriteATS, and hiLevelIO.Close only after the write.
      atsList.currentATSData.InitializeComm(atsList.options);
      atsList.currentATSData.status.ReadATS();

      AllSys.WriteATS();

      atsList.currentATSData.hiLevelIO.Close();

      // write is set only after every earlier step has returned without an exception.
      write = true;
    }
  }
}
