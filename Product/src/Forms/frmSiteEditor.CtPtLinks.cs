/*
 * Handles the CT and PT parts of the site editor. Selector and link-checkbox changes all go
 * through HandleLinkedControlChanged with the matching checkbox and control lists.
 * CtPtControlGroup bundles one selector label and combo with its serial-number label and box.
 * CtPtControlList switches the usability of all its groups and ticks the "Linked" checkbox when
 * every selector shows the same index. Painting page 2 draws a grey bracket joining the visible
 * selectors to their link checkbox. Other handlers colour the next-test date, refresh required
 * fields and refill combo boxes according to the metering type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ui;
using Utility;
using WinApi;
using Product.Resources;
using Product.LowLevel;
using Product.CustomControls;

using S = Product.Resources.Strings;

namespace Product.Forms
{
	public partial class frmSiteEditor : MultiPageForm
	{
		#region Event Handlers

		// day the selector is changed, determine if the 'Linked' checkbox
		// should be checked, or needs to be unchecked
		private void cboCtSelector_SelectedIndexChanged(object sender, EventArgs e)
		{
			HandleLinkedControlChanged(sender, chkIdenticalCts, m_ctCtlList, m_ctDbkList);
		}

		private void chkIdenticalPts_CheckStateChanged(object sender, EventArgs e)
		{
			// A change to the checkbox uses the same handler as a change to a selector.
			HandleLinkedControlChanged(sender, chkIdenticalPts, m_ptCtlList, m_ptDbkList);
		}

		// day the selector is changed, determine if the 'Linked' checkbox
		// should be checked, or needs to be unchecked
		private void cboPtSelector_SelectedIndexChanged(object sender, EventArgs e)
		{
			HandleLinkedControlChanged(sender, chkIdenticalPts, m_ptCtlList, m_ptDbkList);
		}

		private bool GotCtPtSelection(ComboBox cbo, DatabaseKeyList list)
		{
			// A hidden combo never counts as a selection, whatever its selected value.
			return cbo.Visible && list.GetSelectedValue(cbo, DatabaseKey.Empty) != DatabaseKey.Empty;
		}

		private void cboNextTestDate_SelectedIndexChanged(object sender, EventArgs e)
		{
			DateTime testDate = NextTestDate;
			DateTime now = SystemTime.GetLocalTime();
			DateTime _10_days_from_now = now + TimeSpan.FromDays(TEST_SOON_WARNING_DAYS);

			// A date before now gets the past colour; a date before now plus
			// TEST_SOON_WARNING_DAYS gets the soon colour; anything later is OK.
			Color clr;
			if (testDate < now)
				clr = PAST_DATE_COLOR;
			else if (testDate < _10_days_from_now)
				clr = SOON_DATE_COLOR;
			else
				clr = OK_DATE_COLOR;

			cboNextTestDate.ForeColor = clr;
		}



		private void cboServiceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateCtPtControlLists();
		}

		private string GetNormalizedIpQuad(string val)
		{
			try
			{
				// Convert.ToByte throws on non-numeric text or values outside 0–255, so "007"
				// gives "7" while "300" or "" gives "0".
				byte numIp = Convert.ToByte(val);
				return numIp.ToString();
			}
			catch
			{
				return "0";
			}
		}

		#endregion

		#region HandleLinkedControlChanged

		private void RequiredTextFieldChanged(object sender, EventArgs e)
		{
			UpdateRequiredFields();
		}

		private void RequiredComboBoxFieldChanged(object sender, EventArgs e)
		{
			UpdateRequiredFields();
		}

		private void PaintCtPtControlListBackground(Graphics g, Label lblLink, CheckBox chkLink, CtPtControlList ctlList)
		{
			using (Janitor j = new Janitor())
			{
				Brush shade = j.Add<Brush>(new SolidBrush(Color.DarkGray));
				Pen linePen = j.Add(new Pen(Color.DarkGray));

				// define shaded area
				int yMid = chkLink.Top + chkLink.Height / 2;

				// The range starts at the checkbox midpoint so the bracket always reaches the
				// checkbox.
				int yMin = yMid;
				int yMax = yMid;

				int numVisible = 0;

				foreach (CtPtControlGroup ctl in ctlList)
				{
					Label lblSelector = ctl.LblSelector;
					ComboBox cboSelector = ctl.CboSelector;

					// redraw the label only; done after paint to prevent label from being written to twice
					// which will cause font "artifact"
					g.DrawString("Not Used in Service Type", lblSelector.Font, shade, cboSelector.Left, lblSelector.Top);

					// Only visible selector combos are counted and widen the vertical range.
					if (cboSelector.Visible)
					{
						numVisible++;

						yMin = Math.Min(cboSelector.Top, yMin);
						yMax = Math.Max(cboSelector.Bottom, yMax);
					}
				}

				// The bracket needs two or more visible selectors. For example, combos spanning
				// 100–121 and 130–151 with the midpoint at 125 give a 6 px bar from 100 to 151,
				// plus a 2 px arm across to the checkbox.
				if (numVisible > 1)
				{
					// The x position comes from the first group even if it is hidden; the list is
					// non-empty because numVisible > 1.
					int xMin = ctlList[0].CboSelector.Right + 1;

					g.FillRectangle(shade, new Rectangle(xMin, yMin, 6, yMax - yMin));
					g.FillRectangle(shade, new Rectangle(xMin, yMid - 1, chkLink.Left - xMin, 2));
				}
			}
		}

		private void pnlPage2_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			PaintCtPtControlListBackground(g, lblSameCt, chkIdenticalCts, m_allCtControls);
			PaintCtPtControlListBackground(g, lblSamePt, chkIdenticalPts, m_allPtControls);
		}
		#endregion

		private void txtUserField56_TextChanged(object sender, EventArgs e)
		{
		}

		private void lblEnterKt_ParentChanged(object sender, EventArgs e)
		{
		}

		private class CtPtControlGroup
		{
			public Label LblSelector;
			public ComboBox CboSelector;
			public Label LblSn;
			public TextBox TxtSn;

			/// <summary>
			/// Only the combo's visibility and the serial box's enabled state change; the labels
			/// are left as they are.
			/// </summary>
			public bool Usable
			{
				set
				{
					CboSelector.Visible = value;
					TxtSn.Enabled = value;
				}
			}

			public CtPtControlGroup(Label lblSelector, ComboBox cboSelector, Label lblSn, TextBox txtSn)
			{
				LblSelector = lblSelector;
				CboSelector = cboSelector;
				LblSn = lblSn;
				TxtSn = txtSn;
			}
		}

		private class CtPtControlList : List<CtPtControlGroup>
		{
			/// <summary>
			/// The 3 is only the initial capacity, not a limit.
			/// </summary>
			public CtPtControlList()
				: base(3)
			{ }

			public CtPtControlList(IEnumerable<CtPtControlGroup> otherList)
				: base(3)
			{
				foreach (CtPtControlGroup ctl in otherList)
					Add(ctl);
			}

			public bool Usable
			{
				set
				{
					foreach (CtPtControlGroup ctrlsGroup in this)
						ctrlsGroup.Usable = value;
				}
			}

			public void UpdateLinkControls(Label lbl, CheckBox chk)
			{
				// The count covers every group, visible or not.
				bool visible = (Count > 1);

				lbl.Visible = visible;
				chk.Visible = visible;

				if (visible)
				{
					bool allEqual = true;

					// determine whether or not all the selected types are the same
					CtPtControlGroup prev = null;
					foreach (CtPtControlGroup ctlGroup in this)
					{
						// Adjacent groups are compared and the loop stops at the first mismatch;
						// two empty selections (index -1) count as equal.
						if (prev != null && prev.CboSelector.SelectedIndex != ctlGroup.CboSelector.SelectedIndex)
						{
							allEqual = false;
							break;
						}

						prev = ctlGroup;
					}

					// check the 'Linked' checkbox if all the types are the same
					if (chk.Checked != allEqual)
						chk.Checked = allEqual;
				}
			}
		}

		private void MeterFormIndexChanged(object sender, EventArgs e)
		{
			// Only DTS6000 refills the combos here, in the order service, meter, service type.
			if (Configuration.MeteringType == Program.MeteringType.DTS6000)
			{
				FillServiceComboBox();
				FillMeterComboBox();
				FillServiceTypeComboBox();
			}
		}

		private void ServiceIndexChanged(object sender, EventArgs e)
		{
			FillServiceTypeComboBox();
			// Service types are always refilled; IEC also refills the meter form and meter lists.
			if (Configuration.MeteringType == Program.MeteringType.IEC)
			{
				FillMeterFormComboBoxForIEC();
				FillMeterComboBox();
			}
		}

		private void OnKeyUp(object sender, KeyEventArgs e)
		{
		}
	}
}
