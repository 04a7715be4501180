/*
 * Manages the alarm settings on this page: six alarm slots, each with an enable check box, a pair
 * of record-type radio buttons, a threshold box, an alarm-type combo and a delay split into hours
 * and minutes. The check-box handlers form two chains: ticking slot 3 unlocks slot 2, and ticking
 * slot 2 unlocks slot 1, while slot 4 unlocks 5 and 5 unlocks 6, so slots can only be filled in
 * that order. Ticked slots are read back into models or packed into 5-byte device records, and
 * stored configs are shown through BindWarningSet. The file also has helpers that count runs of
 * consecutive record IDs, and one that parses a password frame into the page's password fields.
 */
using Dapper;
using Models;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using MessageBox = Sunny.UI.UIMessageBox;
using Timer = System.Windows.Forms.Timer;

namespace Sunny.UI.Demo
{
	public partial class IndexEn : UIPage
	{
		/// <summary>
		/// Counts the runs of consecutive IDs, one more each time the next ID is not exactly one
		/// above the previous one; for example, IDs 3,4,5,9,10 break once between 5 and 9, giving
		/// 2. The list must be in ascending ID order, or every step counts as a break. An empty or
		/// one-item list returns 1.
		/// </summary>
		public int ContinuousTimes(List<PackageRecordModel> overrunList)
		{
			int times = 1;
			for (int i = 0; i < overrunList.Count<PackageRecordModel>() - 1; i++)
			{
				if (overrunList[i + 1].ID - overrunList[i].ID != 1)
				{
					times++;
				}
			}
			return times;
		}

		/// <summary>
		/// Returns the length of the longest run of IDs that each rise by exactly 1; for example,
		/// 3,4,5,9,10 gives runs of 3 and 2, so 3. An empty or one-item list returns 1.
		/// </summary>
		public int MaxContinuousSegment(List<PackageRecordModel> overrunList)
		{
			int run = 1;
			int longestRun = 0;
			for (int i = 0; i < overrunList.Count<PackageRecordModel>() - 1; i++)
			{
				if (overrunList[i + 1].ID - overrunList[i].ID == 1)
				{
					run++;
				}
				else
				{
					if (longestRun < run)
					{
						longestRun = run;
					}
					run = 1;
				}
			}
			// The last run is never closed inside the loop, because no break follows it, so it is
			// compared here.
			if (longestRun < run)
			{
				longestRun = run;
			}
			return longestRun;
		}

		/// <summary>
		/// The frame layout is byte 0 for the password type, byte 1 for the length, and the
		/// characters from byte 2 on. A type of 0xFF, or a length outside 1..6, leaves both
		/// password fields unchanged.
		/// </summary>
		private void GetPasswordByByte(byte[] data)
		{
			byte type = data[0];
			if (type != byte.MaxValue)
			{
				int length = (int)data[1];
				if (length > 0 && length < 7)
				{
					byte[] passwordBytes = new byte[length];
					Array.Copy(data, 2, passwordBytes, 0, length);
					// Decodes with the system's default ANSI code page, so the bytes must be
					// single-byte characters in that page.
					string value = Encoding.Default.GetString(passwordBytes);
					// Type 1 fills SoftPasswordSet, and any other accepted type fills
					// DocuPasswordSet.
					if (type == 1)
					{
						SoftPasswordSet = new PasswordModel
						{
							Type = type,
							Length = length,
							Value = value
						};
					}
					else
					{
						DocuPasswordSet = new PasswordModel
						{
							Type = type,
							Length = length,
							Value = value
						};
					}
				}
			}
		}

		/// <summary>
		/// Shows a stored alarm in one slot's controls, ticking the slot first. Ticking raises the
		/// slot's CheckedChanged handler, which resets the fields; the values written below then
		/// overwrite those defaults.
		/// </summary>
		private void BindWarningSet(AlarmConfig model, UICheckBox checkBox, UIRadioButton tRadioBtn, UIRadioButton hRadioBtn, UILabel unitLabel, UITextBox vTextBox, UIComboBox wtComboBox, UITextBox dhTextBox, UITextBox dmTextBox)
		{
			checkBox.Checked = true;
			if (model.RecordType == 0)
			{
				tRadioBtn.Checked = true;
				// Record type 0 shows the temperature unit chosen by baseModel.TemperatureUnit,
				// taken from the text of uiRadioButton7 or uiRadioButton8; any other type is shown
				// as a percentage.
				unitLabel.Text = ((baseModel.TemperatureUnit == 0) ? this.uiRadioButton7.Text : this.uiRadioButton8.Text);
			}
			else
			{
				hRadioBtn.Checked = true;
				unitLabel.Text = "%";
			}
			vTextBox.Text = model.ThresholdValue.ToString();
			// The value is assigned as a string, so the combo's values must be strings for the
			// match to succeed.
			wtComboBox.SelectedValue = model.AlarmType.ToString();
			// AlarmDelay is in minutes and is split into hours and minutes: 135 gives 2 in the
			// hour box and 15 in the minute box.
			dhTextBox.Text = Math.Floor(double.Parse((model.AlarmDelay / 60).ToString())).ToString();
			dmTextBox.Text = (model.AlarmDelay % 60).ToString();
		}

		/// <summary>
		/// Packs one alarm into 5 bytes. Byte 0 is type plus recordType. Bytes 1–2 hold the
		/// threshold times 10, and bytes 3–4 hold the delay in minutes, both written high byte
		/// first.
		/// </summary>
		private byte[] GetAWarningSet(string type, string thresholdValue, int recordType, string hour, string minute)
		{
			byte[] warningSet = new byte[5];
			// Convert.ToByte throws an OverflowException if the sum is above 255.
			warningSet[0] = Convert.ToByte(Convert.ToInt16(type) + recordType);
			// Multiplying by 10 keeps one decimal place in an integer: 25 becomes 250. A threshold
			// above 3276 overflows a short, and short.Parse throws.
			byte[] thresholdBytes = BitConverter.GetBytes(short.Parse((Convert.ToInt32(thresholdValue) * 10).ToString()));
			// BitConverter gives host byte order, which is little-endian on Windows, so thresholdBytes[1]
			// is the high byte. Writing it first stores the threshold big-endian: 250 goes out as
			// 0x00, 0xFA.
			warningSet[1] = thresholdBytes[1];
			warningSet[2] = thresholdBytes[0];
			// For 2 hours 15 minutes this is 135, giving bytes 0x00, 0x87. Only the low two bytes
			// are kept, so delays of 65536 minutes or more lose their upper part.
			byte[] delayBytes = BitConverter.GetBytes(Convert.ToInt32(hour) * 60 + Convert.ToInt32(minute));
			warningSet[3] = delayBytes[1];
			warningSet[4] = delayBytes[0];
			return warningSet;
		}

		/// <summary>
		/// Builds one AlarmConfigBase for each ticked slot, in slot order. Slots 1–3 are marked
		/// IsHeighAlarm 1 and slots 4–6 are marked 0. A checked first radio button of a slot means
		/// record type 0. Empty or non-numeric text in a threshold or delay box makes
		/// Convert.ToInt32 throw a FormatException.
		/// </summary>
		private List<AlarmConfigBase> GetCurrWarningSet()
		{
			List<AlarmConfigBase> list = new List<AlarmConfigBase>();
			if (this.uiCheckBox1.Checked)
			{
				int recordType = this.uiRadioButton11.Checked ? 0 : 1;
				int thresholdValue = Convert.ToInt32(this.uiTextBox14.Text);
				int alarmDelay = Convert.ToInt32(this.uiTextBox15.Text) * 60 + Convert.ToInt32(this.uiTextBox16.Text);
				list.Add(new AlarmConfigBase
				{
					Index = 1,
					IsHeighAlarm = 1,
					RecordType = recordType,
					ThresholdValue = thresholdValue,
					AlarmType = Convert.ToInt32(this.uiComboBox4.SelectedValue.ToString()),
					AlarmDelay = alarmDelay
				});
			}
			if (this.uiCheckBox2.Checked)
			{
				int recordType2 = this.uiRadioButton14.Checked ? 0 : 1;
				int thresholdValue2 = Convert.ToInt32(this.uiTextBox8.Text);
				int alarmDelay2 = Convert.ToInt32(this.uiTextBox22.Text) * 60 + Convert.ToInt32(this.uiTextBox21.Text);
				list.Add(new AlarmConfigBase
				{
					Index = 2,
					IsHeighAlarm = 1,
					RecordType = recordType2,
					ThresholdValue = thresholdValue2,
					AlarmType = Convert.ToInt32(this.uiComboBox5.SelectedValue.ToString()),
					AlarmDelay = alarmDelay2
				});
			}
			if (this.uiCheckBox3.Checked)
			{
				int recordType3 = this.uiRadioButton16.Checked ? 0 : 1;
				int thresholdValue3 = Convert.ToInt32(this.uiTextBox17.Text);
				int alarmDelay3 = Convert.ToInt32(this.uiTextBox24.Text) * 60 + Convert.ToInt32(this.uiTextBox23.Text);
				list.Add(new AlarmConfigBase
				{
					Index = 3,
					IsHeighAlarm = 1,
					RecordType = recordType3,
					ThresholdValue = thresholdValue3,
					AlarmType = Convert.ToInt32(this.uiComboBox6.SelectedValue.ToString()),
					AlarmDelay = alarmDelay3
				});
			}
			if (this.uiCheckBox4.Checked)
			{
				int recordType4 = this.uiRadioButton18.Checked ? 0 : 1;
				int thresholdValue4 = Convert.ToInt32(this.uiTextBox18.Text);
				int alarmDelay4 = Convert.ToInt32(this.uiTextBox26.Text) * 60 + Convert.ToInt32(this.uiTextBox25.Text);
				list.Add(new AlarmConfigBase
				{
					Index = 4,
					IsHeighAlarm = 0,
					RecordType = recordType4,
					ThresholdValue = thresholdValue4,
					AlarmType = Convert.ToInt32(this.uiComboBox7.SelectedValue.ToString()),
					AlarmDelay = alarmDelay4
				});
			}
			if (this.uiCheckBox5.Checked)
			{
				int recordType5 = this.uiRadioButton20.Checked ? 0 : 1;
				int thresholdValue5 = Convert.ToInt32(this.uiTextBox19.Text);
				int alarmDelay5 = Convert.ToInt32(this.uiTextBox28.Text) * 60 + Convert.ToInt32(this.uiTextBox27.Text);
				list.Add(new AlarmConfigBase
				{
					Index = 5,
					IsHeighAlarm = 0,
					RecordType = recordType5,
					ThresholdValue = thresholdValue5,
					AlarmType = Convert.ToInt32(this.uiComboBox8.SelectedValue.ToString()),
					AlarmDelay = alarmDelay5
				});
			}
			if (this.uiCheckBox6.Checked)
			{
				int recordType6 = this.uiRadioButton22.Checked ? 0 : 1;
				int thresholdValue6 = Convert.ToInt32(this.uiTextBox20.Text);
				int alarmDelay6 = Convert.ToInt32(this.uiTextBox30.Text) * 60 + Convert.ToInt32(this.uiTextBox29.Text);
				list.Add(new AlarmConfigBase
				{
					Index = 6,
					IsHeighAlarm = 0,
					RecordType = recordType6,
					ThresholdValue = thresholdValue6,
					AlarmType = Convert.ToInt32(this.uiComboBox9.SelectedValue.ToString()),
					AlarmDelay = alarmDelay6
				});
			}
			return list;
		}

		/// <summary>
		/// Reads a single slot into an AlarmConfig stamped with the current static groupID. It uses
		/// the same split as GetCurrWarningSet: an idx below 4 means a high alarm, so 1–3 are high
		/// and 4–6 are low.
		/// </summary>
		private AlarmConfig GetAWarningSet(int idx, UIRadioButton tRadioBtn, UITextBox vTextBox, UIComboBox wtComboBox, UITextBox dhTextBox, UITextBox dmTextBox)
		{
			int isHeighAlarm = (idx < 4) ? 1 : 0;
			int recordType = tRadioBtn.Checked ? 0 : 1;
			int thresholdValue = Convert.ToInt32(vTextBox.Text);
			int alarmDelay = Convert.ToInt32(dhTextBox.Text) * 60 + Convert.ToInt32(dmTextBox.Text);
			int alarmType = Convert.ToInt32(wtComboBox.SelectedValue.ToString());
			return new AlarmConfig
			{
				GroupID = IndexEn.groupID,
				Index = idx,
				IsHeighAlarm = isHeighAlarm,
				RecordType = recordType,
				ThresholdValue = thresholdValue,
				AlarmType = alarmType,
				AlarmDelay = alarmDelay
			};
		}

		/// <summary>
		/// Ticking slot 3 unlocks slot 2's check box, left unticked, and resets slot 3's fields to
		/// defaults. Unticking locks and clears everything in the slot. Setting uiCheckBox2.Checked
		/// to false raises slot 2's handler only if it was ticked; that handler in turn locks slot
		/// 1, so unticking 3 clears the whole upper chain.
		/// </summary>
		private void uiCheckBox3_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uiCheckBox3.Checked)
			{
				this.uiCheckBox2.Enabled = true;
				this.uiCheckBox2.Checked = false;
				// With CollectionType 0 or an external sensor enabled, only uiRadioButton16 is
				// offered. With CollectionType 1, only uiRadioButton15 is offered. Any other type
				// offers both.
				if (IndexEn.baseModel.CollectionType == 0 || IndexEn.baseEnableModel.ExternalSensorEnable == 1)
				{
					this.uiRadioButton16.Enabled = true;
				}
				else
				{
					if (IndexEn.baseModel.CollectionType == 1)
					{
						this.uiRadioButton15.Enabled = true;
					}
					else
					{
						this.uiRadioButton16.Enabled = true;
						this.uiRadioButton15.Enabled = true;
					}
				}
				this.uiRadioButton16.Checked = true;
				this.uiTextBox17.Text = "";
				this.uiTextBox17.Enabled = true;
				this.uiComboBox6.SelectedIndex = 0;
				this.uiComboBox6.Enabled = true;
				// Delay hours and minutes default to "0", so GetCurrWarningSet can parse them; the
				// threshold is left empty for the user to fill in.
				this.uiTextBox24.Text = "0";
				this.uiTextBox24.Enabled = true;
				this.uiTextBox23.Text = "0";
				this.uiTextBox23.Enabled = true;
				// The unit label follows the radio buttons currently checked on the page, not
				// baseModel.TemperatureUnit as BindWarningSet uses.
				this.uiLabel63.Text = (this.uiRadioButton7.Checked ? this.uiRadioButton7.Text : this.uiRadioButton8.Text);
			}
			else
			{
				this.uiCheckBox2.Enabled = false;
				this.uiCheckBox2.Checked = false;
				this.uiRadioButton16.Checked = false;
				this.uiRadioButton15.Checked = false;
				this.uiRadioButton16.Enabled = false;
				this.uiRadioButton15.Enabled = false;
				this.uiTextBox17.Text = "";
				this.uiTextBox17.Enabled = false;
				this.uiComboBox6.SelectedItem = null;
				this.uiComboBox6.Enabled = false;
				this.uiTextBox24.Text = "";
				this.uiTextBox24.Enabled = false;
				this.uiTextBox23.Text = "";
				this.uiTextBox23.Enabled = false;
				this.uiLabel63.Text = "";
			}
		}

		/// <summary>
		/// The middle link of the upper chain. Ticking it unlocks slot 1, left unticked; unticking
		/// it locks and unticks slot 1, which runs slot 1's own clearing code.
		/// </summary>
		private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uiCheckBox2.Checked)
			{
				this.uiCheckBox1.Enabled = true;
				this.uiCheckBox1.Checked = false;
				if (IndexEn.baseModel.CollectionType == 0 || IndexEn.baseEnableModel.ExternalSensorEnable == 1)
				{
					this.uiRadioButton14.Enabled = true;
				}
				else
				{
					if (IndexEn.baseModel.CollectionType == 1)
					{
						this.uiRadioButton13.Enabled = true;
					}
					else
					{
						this.uiRadioButton14.Enabled = true;
						this.uiRadioButton13.Enabled = true;
					}
				}
				this.uiRadioButton14.Checked = true;
				this.uiTextBox8.Text = "";
				this.uiTextBox8.Enabled = true;
				this.uiComboBox5.SelectedIndex = 0;
				this.uiComboBox5.Enabled = true;
				this.uiTextBox22.Text = "0";
				this.uiTextBox22.Enabled = true;
				this.uiTextBox21.Text = "0";
				this.uiTextBox21.Enabled = true;
				this.uiLabel62.Text = (this.uiRadioButton7.Checked ? this.uiRadioButton7.Text : this.uiRadioButton8.Text);
			}
			else
			{
				this.uiCheckBox1.Enabled = false;
				this.uiCheckBox1.Checked = false;
				this.uiRadioButton13.Checked = false;
				this.uiRadioButton14.Checked = false;
				this.uiRadioButton13.Enabled = false;
				this.uiRadioButton14.Enabled = false;
				this.uiTextBox8.Text = "";
				this.uiTextBox8.Enabled = false;
				this.uiComboBox5.SelectedItem = null;
				this.uiComboBox5.Enabled = false;
				this.uiTextBox22.Text = "";
				this.uiTextBox22.Enabled = false;
				this.uiTextBox21.Text = "";
				this.uiTextBox21.Enabled = false;
				this.uiLabel62.Text = "";
			}
		}

		/// <summary>
		/// Slot 1 ends the upper chain, so it unlocks no further check box. Its own Enabled state
		/// is driven by slot 2's handler.
		/// </summary>
		private void uiCheckBox1_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uiCheckBox1.Checked)
			{
				this.uiCheckBox1.Enabled = true;
				if (IndexEn.baseModel.CollectionType == 0 || IndexEn.baseEnableModel.ExternalSensorEnable == 1)
				{
					this.uiRadioButton11.Enabled = true;
				}
				else
				{
					if (IndexEn.baseModel.CollectionType == 1)
					{
						this.uiRadioButton12.Enabled = true;
					}
					else
					{
						this.uiRadioButton11.Enabled = true;
						this.uiRadioButton12.Enabled = true;
					}
				}
				this.uiRadioButton11.Checked = true;
				this.uiTextBox14.Text = "";
				this.uiTextBox14.Enabled = true;
				this.uiComboBox4.SelectedIndex = 0;
				this.uiComboBox4.Enabled = true;
				this.uiTextBox15.Text = "0";
				this.uiTextBox15.Enabled = true;
				this.uiTextBox16.Text = "0";
				this.uiTextBox16.Enabled = true;
				this.uiLabel61.Text = (this.uiRadioButton7.Checked ? this.uiRadioButton7.Text : this.uiRadioButton8.Text);
			}
			else
			{
				this.uiRadioButton11.Checked = false;
				this.uiRadioButton12.Checked = false;
				this.uiRadioButton11.Enabled = false;
				this.uiRadioButton12.Enabled = false;
				this.uiTextBox14.Text = "";
				this.uiTextBox14.Enabled = false;
				this.uiComboBox4.SelectedItem = null;
				this.uiComboBox4.Enabled = false;
				this.uiTextBox15.Text = "";
				this.uiTextBox15.Enabled = false;
				this.uiTextBox16.Text = "";
				this.uiTextBox16.Enabled = false;
				this.uiLabel61.Text = "";
			}
		}

		/// <summary>
		/// Starts the lower chain. Ticking slot 4 unlocks slot 5, and unticking it locks slot 5;
		/// through slot 5's handler, that also clears slot 6.
		/// </summary>
		private void uiCheckBox4_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uiCheckBox4.Checked)
			{
				this.uiCheckBox5.Enabled = true;
				this.uiCheckBox5.Checked = false;
				if (IndexEn.baseModel.CollectionType == 0 || IndexEn.baseEnableModel.ExternalSensorEnable == 1)
				{
					this.uiRadioButton18.Enabled = true;
				}
				else
				{
					if (IndexEn.baseModel.CollectionType == 1)
					{
						this.uiRadioButton17.Enabled = true;
					}
					else
					{
						this.uiRadioButton18.Enabled = true;
						this.uiRadioButton17.Enabled = true;
					}
				}
				this.uiRadioButton18.Checked = true;
				this.uiTextBox18.Text = "";
				this.uiTextBox18.Enabled = true;
				this.uiComboBox7.SelectedIndex = 0;
				this.uiComboBox7.Enabled = true;
				this.uiTextBox26.Text = "0";
				this.uiTextBox26.Enabled = true;
				this.uiTextBox25.Text = "0";
				this.uiTextBox25.Enabled = true;
				this.uiLabel64.Text = (this.uiRadioButton7.Checked ? this.uiRadioButton7.Text : this.uiRadioButton8.Text);
			}
			else
			{
				this.uiCheckBox5.Enabled = false;
				this.uiCheckBox5.Checked = false;
				this.uiRadioButton18.Checked = false;
				this.uiRadioButton17.Checked = false;
				this.uiRadioButton18.Enabled = false;
				this.uiRadioButton17.Enabled = false;
				this.uiTextBox18.Enabled = false;
				this.uiTextBox18.Text = "";
				this.uiComboBox7.Enabled = false;
				this.uiComboBox7.SelectedItem = null;
				this.uiTextBox26.Enabled = false;
				this.uiTextBox26.Text = "";
				this.uiTextBox25.Enabled = false;
				this.uiTextBox25.Text = "";
				this.uiLabel64.Text = "";
			}
		}

		/// <summary>
		/// The middle link of the lower chain. It unlocks or locks slot 6, following the same rules
		/// as slot 2 does for slot 1.
		/// </summary>
		private void uiCheckBox5_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uiCheckBox5.Checked)
			{
				this.uiCheckBox6.Enabled = true;
				this.uiCheckBox6.Checked = false;
				if (IndexEn.baseModel.CollectionType == 0 || IndexEn.baseEnableModel.ExternalSensorEnable == 1)
				{
					this.uiRadioButton20.Enabled = true;
				}
				else
				{
					if (IndexEn.baseModel.CollectionType == 1)
					{
						this.uiRadioButton19.Enabled = true;
					}
					else
					{
						this.uiRadioButton20.Enabled = true;
						this.uiRadioButton19.Enabled = true;
					}
				}
				this.uiRadioButton20.Checked = true;
				this.uiTextBox19.Text = "";
				this.uiTextBox19.Enabled = true;
				this.uiComboBox8.SelectedIndex = 0;
				this.uiComboBox8.Enabled = true;
				this.uiTextBox28.Text = "0";
				this.uiTextBox28.Enabled = true;
				this.uiTextBox27.Text = "0";
				this.uiTextBox27.Enabled = true;
				this.uiLabel65.Text = (this.uiRadioButton7.Checked ? this.uiRadioButton7.Text : this.uiRadioButton8.Text);
			}
			else
			{
				this.uiCheckBox6.Enabled = false;
				this.uiCheckBox6.Checked = false;
				this.uiRadioButton20.Checked = false;
				this.uiRadioButton19.Checked = false;
				this.uiRadioButton20.Enabled = false;
				this.uiRadioButton19.Enabled = false;
				this.uiTextBox19.Text = "";
				this.uiTextBox19.Enabled = false;
				this.uiComboBox8.SelectedItem = null;
				this.uiComboBox8.Enabled = false;
				this.uiTextBox28.Text = "";
				this.uiTextBox28.Enabled = false;
				this.uiTextBox27.Text = "";
				this.uiTextBox27.Enabled = false;
				this.uiLabel65.Text = "";
			}
		}

		/// <summary>
		/// Slot 6 ends the lower chain, so only its own fields are reset or cleared.
		/// </summary>
		private void uiCheckBox6_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uiCheckBox6.Checked)
			{
				if (IndexEn.baseModel.CollectionType == 0 || IndexEn.baseEnableModel.ExternalSensorEnable == 1)
				{
					this.uiRadioButton22.Enabled = true;
				}
				else
				{
					if (IndexEn.baseModel.CollectionType == 1)
					{
						this.uiRadioButton21.Enabled = true;
					}
					else
					{
						this.uiRadioButton22.Enabled = true;
						this.uiRadioButton21.Enabled = true;
					}
				}
				this.uiRadioButton22.Checked = true;
				this.uiTextBox20.Text = "";
				this.uiTextBox20.Enabled = true;
				this.uiComboBox9.SelectedIndex = 0;
				this.uiComboBox9.Enabled = true;
				this.uiTextBox30.Text = "0";
				this.uiTextBox30.Enabled = true;
				this.uiTextBox29.Text = "0";
				this.uiTextBox29.Enabled = true;
				this.uiLabel66.Text = (this.uiRadioButton7.Checked ? this.uiRadioButton7.Text : this.uiRadioButton8.Text);
			}
			else
			{
				this.uiRadioButton22.Checked = false;
				this.uiRadioButton21.Checked = false;
				this.uiRadioButton22.Enabled = false;
				this.uiRadioButton21.Enabled = false;
				this.uiTextBox20.Text = "";
				this.uiTextBox20.Enabled = false;
				this.uiComboBox9.SelectedItem = null;
				this.uiComboBox9.Enabled = false;
				this.uiTextBox30.Text = "";
				this.uiTextBox30.Enabled = false;
				this.uiTextBox29.Text = "";
				this.uiTextBox29.Enabled = false;
				this.uiLabel66.Text = "";
			}
		}

		/// <summary>
		/// Does nothing unless a device is connected. Otherwise it drops all state from the
		/// previous read: the new-record flag, the new record list and group, the list of
		/// downloaded package numbers and the warning settings. It then starts timer5 and calls
		/// InitConfig.
		/// </summary>
		private void uiButton3_Click(object sender, EventArgs e)
		{
			if (FMain.deviceConnected)
			{
				this.uiRichTextBox2.Text = "";
				IndexEn.newRecordIsSave = false;
				FMain.newRecordList = new List<PackageRecordModel>();
				FMain.newGroup = new RecordGroup();
				IndexEn.dlSuccessPackageNoList.Clear();
				IndexEn.WarningSetList.Clear();
				// Blanks every control under uiGroupBox5, at any depth returned by GetAllControls,
				// whose name starts with "uiMarkLabel". This clears the values shown from the last
				// read.
				List<Control> allControls = ControlEx.GetAllControls(this.uiGroupBox5);
				foreach (Control control in allControls)
				{
					if (control.Name.StartsWith("uiMarkLabel"))
					{
						control.Text = "";
					}
				}
				this.timer5.Enabled = true;
				// Resets the command array to five empty entries before timer5 and InitConfig use
				// it.
				IndexEn.executeCommandArray = new string[]
				{
					"",
					"",
					"",
					"",
					""
				};
				this.InitConfig();
			}
		}

		private void IndexEn_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clearing the selection also raises this event, so a null item is ignored. Value "4"
		/// switches input to the date picker and locks combos 17 and 18. Any other value does the
		/// reverse, and both paths reset the combos to their first item.
		/// </summary>
		private void uiComboBox10_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.uiComboBox10.SelectedItem != null)
			{
				if (this.uiComboBox10.SelectedValue.ToString() == "4")
				{
					// Removing ":ss" from the page's date format drops seconds, so a format ending
					// in "HH:mm:ss" shows as "HH:mm".
					this.uiDatetimePicker2.Text = DateTime.Now.ToString(IndexEn.currDateFormat.Replace(":ss", ""));
					this.uiDatetimePicker2.Enabled = true;
					this.uiComboBox17.SelectedIndex = 0;
					this.uiComboBox17.Enabled = false;
					this.uiComboBox18.SelectedIndex = 0;
					this.uiComboBox18.Enabled = false;
				}
				else
				{
					this.uiDatetimePicker2.Text = DateTime.Now.ToString(IndexEn.currDateFormat.Replace(":ss", ""));
					this.uiDatetimePicker2.Enabled = false;
					this.uiComboBox17.SelectedIndex = 0;
					this.uiComboBox17.Enabled = true;
					this.uiComboBox18.SelectedIndex = 0;
					this.uiComboBox18.Enabled = true;
				}
			}
		}
	}
}
