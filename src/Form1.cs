/*
 * Builds the form's register map: a table of register addresses and names, with per-field text
 * attached to each register by address. SetupRegMapInfo first caches the eight bit labels and
 * their fonts, then assigns RegMap, and only then fills in field descriptions. The order matters
 * because every Descriptions call searches RegMap and returns null for an address it does not
 * hold. SetupRegisterInfo binds one combo box to a bit field in RegInfo. The ParseRead helpers
 * turn a raw register byte into the int, bool or string a control shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Management;

namespace MAX30210EVKit
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Fills RegMap and then all field descriptions. The descriptions must come after the array
		/// assignment, since each Add goes through Descriptions, which scans RegMap. Every address
		/// passed to Descriptions below is present in the array, so none of these lookups returns
		/// null. Adding a description for an address missing from the table would throw a
		/// NullReferenceException at the Add call.
		/// </summary>
		public void SetupRegMapInfo()
		{
            // Caches the eight bit labels and derives regular and bold fonts from lblBit0 before
            // the register table is built.
            SetupBitLabels();

            // Entries are listed in ascending address order, but the addresses are not contiguous:
            // 0x01, 0x03, 0x0B–0x10, 0x13–0x1F, 0x2F and 0x36–0xFE have no entry. Descriptions
            // does a linear scan and returns the first entry whose RegAddr matches, so a repeated
            // address would hide the later entry.
            RegMap = new RegisterInfo[]{ 
				//Status Registers
				new RegisterInfo(0x00, "Status"),
				//Interrupt Enable
				new RegisterInfo(0x02, "Interrupt Enable"),
                //FIFO registers
                new RegisterInfo(0x04, "FIFO_Write_Pointer"),
                new RegisterInfo(0x05, "FIFO_Read_Pointer"),
                new RegisterInfo(0x06, "FIFO_Counter_1"),
                new RegisterInfo(0x07, "FIFO_Counter_2"),
                new RegisterInfo(0x08, "FIFO_Data"),
                new RegisterInfo(0x09, "FIFO_Configuration_1"),
                new RegisterInfo(0x0A, "FIFO_Configuration_2"),
                //System registers
                new RegisterInfo(0x11, "SYSTEM_CONFIGURATION"),
                new RegisterInfo(0x12, "PIN_CONFIGURATION"),
				//Temperature registers
				new RegisterInfo(0x20, "TEMP_ALARM_HIGH_SETUP"),
                new RegisterInfo(0x21, "TEMP_ALARM_LOW_SETUP"),
				new RegisterInfo(0x22, "TEMP_ALARM_HIGH_MSB"),
				new RegisterInfo(0x23, "TEMP_ALARM_HIGH_LSB"),
                new RegisterInfo(0x24, "TEMP_ALARM_LOW_MSB"),
                new RegisterInfo(0x25, "TEMP_ALARM_LOW_LSB"),
				new RegisterInfo(0x26, "TEMP_INC_FAST_THRESH"),
                new RegisterInfo(0x27, "TEMP_DEC_FAST_THRESH"),
                new RegisterInfo(0x28, "TEMP_CONFIGURATION_1"),
				new RegisterInfo(0x29, "TEMP_CONFIGURATION_2"),
				new RegisterInfo(0x2A, "TEMP_CONVERT"),
				new RegisterInfo(0x2B, "TEMP_DATA_MSB"),
				new RegisterInfo(0x2C, "TEMP_DATA_LSB"),
                new RegisterInfo(0x2D, "TEMP_SLOPE_MSB"),
				new RegisterInfo(0x2E, "TEMP_SLOPE_LSB"),
				//ID
				new RegisterInfo(0x30, "UNIQUE_ID1"),
				new RegisterInfo(0x31, "UNIQUE_ID2"),
				new RegisterInfo(0x32, "UNIQUE_ID3"),
				new RegisterInfo(0x33, "UNIQUE_ID4"),
				new RegisterInfo(0x34, "UNIQUE_ID5"),
				new RegisterInfo(0x35, "UNIQUE_ID6"),
				new RegisterInfo(0xFF, "PART_IDENTIFIER")
			};

            Descriptions(0x00).Add("Bit[0]","PWR_RDY", "PWR_RDY is set to 1 when V<sub style=\"color:#000000; font-family:arial, helvetica, sans-serif; font-style:normal; font-variant-ligatures:normal; font-variant-caps:normal; font-weight:400; letter-spacing:normal; orphans:2; text-align:start; text-indent:0px; text-transform:none; white-space:normal; widows:2; word-spacing:0px; -webkit-text-stroke-width:0px; background-color:#ffffff; text-decoration-style:initial; text-decoration-color:initial\">DD\u00A0goes below POR <font color=\"#4a4a4a\">th</font>reshold, which is nominally 1.42V. If this condition occurs, all\u00A0registers are reset to their\u00A0POR\u00A0state. This bit is not triggered by a soft reset. This is a read-only bit and it is cleared when the Status register is read.\r\nPWR_RDY is a non-maskable interrupt, so it gets asserted on INT pin.");
			// The status register gets entries for bits 0 and 2 through 7 only. Bit 1 has no field
			// text.
			Descriptions(0x00).Add("Bit[2]","TEMP_HI", "\r\nTEMP_HI is asserted when the latest temperature sensor measurement is greater than what is programmed in the Temperature Sensor Alarm High (0x22, 0x23) register. This is a read-only bit.\u00A0When this bit is asserted and if the TEMP_HI_EN bit is set to 1 then it asserts the interrupt on the INT pin. The master needs to read the status register to determine if the interrupt was asserted by the TEMP_HI status.\r\nWhen ALERT_MODE[7](0x29) is set for Interrupt mode, TEMP_HI and the interrupt are cleared after the STATUS register is read. When ALERT_MODE is set for Comparator mode, TEMP_HI does not clear on STATUS register read, but the interrupt clears on STATUS register read. TEMP_HI remains asserted until the latest temperature sensor measurement goes lower than what is programmed in the Temperature Sensor Alarm Low (0x24, 0x25) register.");
			Descriptions(0x00).Add("Bit[3]","TEMP_LO", "\r\nTEMP_LO is asserted when the latest temperature sensor measurement is less than what is programmed in the Temperature Sensor Alarm Low (0x24,0x25) register. This is a read-only bit and it is cleared after the STATUS register is read.\r\nTEMP_LO is not used when ALERT_MODE[7](0x29) is set for Comparator mode.");
			Descriptions(0x00).Add("Bit[4]","TEMP_INC_FAST", "\r\nTEMP_INC_FAST is asserted when the temperature increases too fast. This is a read-only bit and it is cleared after the STATUS register is read.");
			Descriptions(0x00).Add("Bit[5]","TEMP_DEC_FAST", "\r\nTEMP_DEC_FAST is asserted when the temperature decreases too fast. This is a read-only bit and it is cleared after the STATUS register is read.");
			Descriptions(0x00).Add("Bit[6]","TEMP_RDY", "\r\nTEMP_RDY is asserted when a temperature sensor measurement has completed and new data is available to be read by the master. This is a read-only bit and it is cleared after the STATUS register is read or after the Temperature Data(0x2B, 0x2C) registers are read.");
			Descriptions(0x00).Add("Bit[7]","A_FULL", "A_FULL is set to 1 when the FIFO has reached the threshold programmed in the FIFO_A_FULL[5:0](0x09).\u00A0This is a read-only bit. This bit is cleared when the Status Register is read. It is also cleared when FIFO_DATA[7:0](0x08) register is read, if FIFO_STAT_CLR[3](0x0A) = 1.\r\nThis is a read-only bit. This bit is cleared when the Interrupt Status 1 Register is read. It is also cleared when FIFO_DATA register is read, if FIFO_STAT_CLR = 1");

			// The Interrupt Enable fields sit at the same bit positions, 2 through 7, as the
			// status flags they gate at 0x00. Status bit 0 (PWR_RDY) has no matching enable entry
			// here.
			Descriptions(0x02).Add("Bit[2]","TEMP_HI_EN", "\r\nEnables TEMP_HI[2](0x00) status bit to be output to the INT output\u00A0 pin.\r\nNote that when ALERT_MODE[7](0x29) = 1 and AUTO[1](0x2A) = 1,\u00A0 if\u00A0 TEMP_HI_EN needs to be set to 1, no other interrupts should be enabled.");
			Descriptions(0x02).Add("Bit[3]","TEMP_LO_EN", "\r\nEnables TEMP_LO[3](0x00) status bit to be output to the INT output pin.");
			Descriptions(0x02).Add("Bit[4]","TEMP_INC_FAST_EN", "\r\nEnables TEMP_INC_FAST[4](0x00) status bit to be output to the INT output pin.");
			Descriptions(0x02).Add("Bit[5]","TEMP_DEC_FAST_EN", "Enables TEMP_DEC_FAST[5](0x00)status bit to be output to the INT output pin.");
            Descriptions(0x02).Add("Bit[6]","TEMP_RDY_EN", "\r\nEnables TEMP_RDY[6](0x00) status bit to be output to the INT pin.");
			Descriptions(0x02).Add("Bit[7]","A_FULL_EN", "Enables A_FULL[7](0x00) status bit to be output to the INT output pin.\u00A0Set A_FULL_EN to 1 to enable the A_FULL status bit to set the alarm flag and to generate interrupt on GPIO0 when programmed as an interrupt output. Set A_FULL_EN\u00A0 to 0 to disable the A_FULL status bit.");

			// The write pointer is a 6-bit field, so its value runs 0 to 63 and wraps around the
			// 64-entry circular FIFO.
			Descriptions(0x04).Add("Bit[5:0]","FIFO_WR_PTR", "FIFO_WR_PTR\u00A0points to the location where the next sample will be written. This pointer advances for each sample pushed on to the circular FIFO. FIFO_WR_PTR is a read-only register.\r\nSee the\u00A0<a href=\"https:\r\nThis points to the location where the next sample will be written. This pointer advances for each sample pushed on to the circular FIFO.\r\nRefer to FIFO Configuration for details.");

			// The read pointer uses the same 6-bit range as the write pointer at 0x04.
			Descriptions(0x05).Add("Bit[5:0]", "FIFO_RD_PTR", "FIFO_RD_PTR\u00A0points to the location from where the processor gets the next sample from the FIFO via the serial\u00A0interface. This advances each time a sample is popped from the circular FIFO. FIFO_RD_PTR is a read-only register.\r\nSee the FIFO Description section for details.\r\nThe FIFO Read Pointer points to the location from where the processor gets the next sample from the FIFO via the serial\u00A0interface. This advances each time a sample is popped from the circular FIFO.\r\nThe processor may also write to this pointer after reading the samples. This allows rereading (or retrying) samples from the FIFO. However writing to FIFO_RD_PTR may have adverse effects if it results in the FIFO being almost full.\r\nRefer to FIFO Configuration for details.");

            // Register 0x06, named FIFO_Counter_1 in RegMap, carries the overflow count in its low
            // six bits.
            Descriptions(0x06).Add("Bit[5:0]", "OVF_COUNTER", "When FIFO is full any new samples will result in new or old samples getting lost depending on FIFO_RO[1](0x0A). OVF_COUNTER\u00A0counts the number of samples lost. It saturates at 0x3F. This is a read-only register.\r\nSee the FIFO Description section for details.\r\nWhen FIFO is full any new samples will result in new or old samples getting lost depending on FIFO_RO. OVF_COUNTER\u00A0counts the number of samples lost. It saturates at 0x31.\r\nRefer to FIFO Configuration for details.");

            // Register 0x07 holds a 7-bit sample count, bits 6:0. A 7-bit field is needed to
            // represent a full FIFO of 64, which needs seven bits.
            Descriptions(0x07).Add("Bit[6:0]", "FIFO_DATA_COUNT_LSB", "FIFO_DATA_COUNT is a read-only register which holds the of the number of items available in the FIFO for the host to read.\r\nSee the FIFO Description section for details.\r\nThis\u00A0is a read-only register which holds the number of samples available in the FIFO.\r\nThe 6-bit data count register maintains the number of items available in the FIFO for the host to read. It increments when a new item is pushed to the FIFO, and decrements when the host reads an item from the FIFO.\r\nRefer to FIFO Configuration for details.");

            // FIFO_DATA covers the whole byte, 7:0. Successive reads of this one address pop
            // successive FIFO bytes.
            Descriptions(0x08).Add("Bit[7:0]", "FIFO_DATA", "FIFO_DATA is a read-only register and is used to get data from the FIFO.\r\nSee the FIFO Description section for details.\r\nThis is a read-only register and is used to get data from the FIFO.\r\nRefer to FIFO Configuration for details.");

            // The almost-full threshold counts free slots, so the sample count at the interrupt is
            // 64 minus the field value. For example, 0x0F gives 64 − 15 = 49 samples, and 0x3F
            // gives 1 sample.
            Descriptions(0x09).Add("Bit[5:0]", "FIFO_A_FULL", "FIFO_A_FULL\u00A0indicates how many new samples can be written to the FIFO before the interrupt is asserted.\u00A0For example, if set to 0xF, the interrupt triggers when there is 15\u00A0empty space left (49 entries), and so on.\r\n<table border=\"1\" cellpadding=\"0\" cellspacing=\"0\">\r\n<tbody>\r\n<tr>\r\n<td colspan=\"2\">FIFO_A_FULL</td>\r\n<td colspan=\"2\">FREE SPACE BEFORE INTERRUPT</td>\r\n<td colspan=\"2\">NUMBER OF SAMPLES IN FIFO</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">0x0</td>\r\n<td colspan=\"2\">0</td>\r\n<td colspan=\"2\">64</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">0x1</td>\r\n<td colspan=\"2\">1</td>\r\n<td colspan=\"2\">63</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">0x2</td>\r\n<td colspan=\"2\">2</td>\r\n<td colspan=\"2\">62</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">0x3</td>\r\n<td colspan=\"2\">3</td>\r\n<td colspan=\"2\">61</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">----</td>\r\n<td colspan=\"2\">----</td>\r\n<td colspan=\"2\">----</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">0x3E</td>\r\n<td colspan=\"2\">62</td>\r\n<td colspan=\"2\">2</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">0x3F</td>\r\n<td colspan=\"2\">63</td>\r\n<td colspan=\"2\">1\r\n</td>\r\n</tr>\r\n</tbody>\r\n</table>\r\nSee the FIFO Description section for details.");

			// FIFO_Configuration_2 at 0x0A documents bits 1 through 4. Bits 0, 5, 6 and 7 have no
			// entries.
			Descriptions(0x0A).Add("Bit[1]", "FIFO_RO", "FIFO_RO bit controls the behavior of the FIFO when the FIFO becomes completely filled with data. Push to\u00A0FIFO is enabled when FIFO is full if FIFO_RO = 1 and old samples are lost. Both FIFO_WR_PTR[5:0](0x04) and\u00A0FIFO_RD_PTR[5:0](0x05) increment\u00A0for each sample after the FIFO is full. Push to\u00A0FIFO is disabled\u00A0when FIFO is full if FIFO_RO = 0 and new samples are lost.\u00A0FIFO_WR_PTR and\u00A0FIFO_RD_PTR\u00A0do\u00A0not increment\u00A0for each sample after the FIFO is full.\r\nIf temperature conversion is in AUTO mode or in External Trigger mode and if CHG_DET_EN[3](0x28) is set to 1, FIFO_RO is ignored and the FIFO always rolls on full.\r\nSee the FIFO Description section for details.\r\nPush enable when FIFO is full:\r\nThis bit controls the behavior of the FIFO when the FIFO becomes completely filled with data.\r\nPush to\u00A0FIFO is enabled when FIFO is full if FIFO_RO = 1 and old samples are lost. Both FIFO_WR_PTR increments for each sample after the FIFO is full.\u00A0FIFO_RD_PTR also increments for each sample pushed to the FIFO.\r\nPush to\u00A0FIFO is disabled\u00A0when FIFO is full if FIFO_RO = 0 and new samples are lost.\u00A0FIFO_WR_PTR does\u00A0not increment\u00A0for each sample after the FIFO is full.\r\nRefer to FIFO Configuration for details.");
            Descriptions(0x0A).Add("Bit[2]", "A_FULL_TYPE", "\r\nSee the FIFO Description section for details.\r\nThis defines the behavior of the A_FULL interrupt.");
			Descriptions(0x0A).Add("Bit[3]", "FIFO_STAT_CLR", "\r\nSee the FIFO Description section for details.\r\nThis defines whether the A-FULL interrupt should get cleared by FIFO_DATA register read.\r\nRefer to FIFO Configuration for details");
			Descriptions(0x0A).Add("Bit[4]", "FLUSH_FIFO", "When FLUSH_FIFO bit is set to ‘1’, the FIFO gets flushed, FIFO_WR_PTR[5:0](0x04) and FIFO_RD_PTR[5:0](0x05) are reset to zero and FIFO_DATA_COUNT[6:0](0x07) becomes 0. The contents of the FIFO are lost. FLUSH_FIFO is a self-clearing bit.\r\nSee the FIFO Description section for details.\r\nWhen this bit is set to ‘1’, the FIFO gets flushed,\u00A0FIFO_WR_PTR and FIFO_RD_PTR are reset to zero and FIFO_DATA_COUNT becomes 0. The contents of the FIFO are lost.\r\nFLUSH_FIFO is a self-clearing bit.\r\nRefer to FIFO Configuration for details.");

			// SYSTEM_CONFIGURATION has a single documented field, the self-clearing reset in bit
			// 0.
			Descriptions(0x11).Add("Bit[0]", "RESET", "Setting this bit to 1 resets all register settings to default values. This is a self-clearing bit.");

			// PIN_CONFIGURATION packs two 2-bit fields in bits 1:0 and 3:2, plus single bits 6 and
			// 7. Bits 4 and 5 are left undocumented.
			Descriptions(0x12).Add("Bit[1:0]", "INT1_OCFG", "INT_OCFG selects the output drive type for the INT pin, as shown in the table below.");
			// The field name here is a phrase, not a register-style identifier, and it is passed
			// through as written.
			Descriptions(0x12).Add("Bit[3:2]", "Functional Configuration for INTB", "INT_FCFG sets the functional configuration of the INT pin. This interrupt can be configured to be disabled, cleared on status byte read or to self-clear after two\u00A0optional prescribed\u00A0times. See table below for options.In RTL simulations, the delays for the self-clearing interrupts is as follows:\r\n<table border=\"1\" cellpadding=\"0\" cellspacing=\"0\">\r\n<tbody>\r\n<tr>\r\n<th>INT_FCFG[1:0]</th>\r\n<th>Decode (In RTL simulations)</th>\r\n</tr>\r\n<tr>\r\n<td>0</td>\r\n<td>Disabled</td>\r\n</tr>\r\n<tr>\r\n<td>1</td>\r\n<td>INT is enabled and is cleared upon reading of any status register or FIFO</td>\r\n</tr>\r\n<tr>\r\n<td>2</td>\r\n<td>INT is enabled and is self-clearing after 23.6μs\u00A0</td>\r\n</tr>\r\n<tr>\r\n<td>3</td>\r\n<td>INT is enabled and is self-clearing after 188.8μs</td>\r\n</tr>\r\n</tbody>\r\n</table>\r\nIn scan mode,\r\nINTB_EN going to analog is 1 (INT pin is SCAN_OUT)\r\nINTB_DIRB going to analog is 1 (INT pin is output)\r\nINTB_OPNDRN going to analog is 0\r\nINTB going to analog is 0");
			Descriptions(0x12).Add("Bit[6]", "CVT_ICFG", "EXT_CVT_ICFG bit sets the input active edge of the convert input signal on the CVT pin. Active edge is the edge for which the convert input responds.");
			Descriptions(0x12).Add("Bit[7]", "CVT_EN", "When EXT_CVT_EN is set to 0, external temperature conversion command is disabled. The CVT/PDB pin is used for powering down the part to low power mode.\r\nWhen EXT_CVT_EN is set to 1, CVT/PDB pin is used for\u00A0external temperature conversion command. AUTO[1](0x2A) and CONVERT_T[0](0x2A) bits are ignored.\r\nIf a convert command is initiated while temperature conversion is in progress, the current command is ignored.");

			// Both alarm-setup registers share one layout: a self-clearing reset in bit 0, a 2-bit
			// trip count in 2:1, a trip-type bit in 3 and a 3-bit read-only counter in 7:5. Bit 4
			// is not described.
			Descriptions(0x20).Add("Bit[0]", "TEMP_RST_HI_CNTR", "TEMP_RST_HI_CNTR is a self clearing bit. When set to 1, it clears the count in TEMP_HI_DET_CNTR[2:0] and is cleared itself.");
			Descriptions(0x20).Add("Bit[2:1]", "TEMP_HI_TRIP_CNT", "The TEMP_HI_TRIP_CNT bits program the number of trip counts required to assert the TEMP_HI[2](0x00) status bit.\r\nSee the table below for the programmable temperature sensor alarm high trip counts.");
			Descriptions(0x20).Add("Bit[3]", "TEMP_HI_TRIP", "TEMP_HI_TRIP = 0: Programs the alarm high trip type to be consecutive. When the trip type is consecutive, the number of trips programmed with the TEMP_HI_TRIP_CNT[1:0] needs to be consecutive to assert the TEMP_HI[2](0x00) status bit.\r\nTEMP_HI_TRIP = 1: Programs the alarm high trip type to be nonconsecutive. When the trip type is nonconsecutive, the number of trips programmed with TEMP_HI_TRIP_CNT[1:0] does not need to be consecutive to assert the TEMP_HI status bit.\r\nIf ALERT_MODE[7](0x29) = 1 (Comparator Mode), nonconsecutive trip type is not supported.");
            Descriptions(0x20).Add("Bit[7:5]", "TEMP_HI_DET_CNTR", "TEMP_HI_DET_CNTR is a read-only register which holds the count for the number of times the temperature sensor ADC data went above the temperature alarm high threshold after the counter was cleared.");

			// Same layout as 0x20, applied to the low-temperature alarm.
			Descriptions(0x21).Add("Bit[0]", "TEMP_RST_LO_CNTR", "TEMP_RST_LO_CNTR is a self clearing bit. When set to 1, it clears the count in TEMP_LO_DET_CNTR[2:0] and is cleared itself.");
			Descriptions(0x21).Add("Bit[2:1]", "TEMP_LO_TRIP_CNT", "The TEMP_LO_TRIP_CNT bits program the number of trip counts required to assert the TEMP_LO[3](0x00) status bit.\r\nSee the table for the programmable temperature sensor alarm low trip counts.");
			Descriptions(0x21).Add("Bit[3]", "TEMP_LO_TRIP", "TEMP_LO_TRIP = 0: Programs the alarm low trip type to be consecutive.\u00A0When the trip type is consecutive, the number of trips programmed with TEMP_LO_TRIP_CNT[1:0] needs to be consecutive to assert the TEMP_LO[3](0x00) status bit.\r\nTEMP_LO_TRIP = 1: Programs the alarm low trip type to be nonconsecutive.\u00A0When the trip type is nonconsecutive, the number of trips programmed with TEMP_LO_TRIP_CNT[1:0] does not need to be consecutive to assert the TEMP_LO status bit.\r\nIf ALERT_MODE = 1[7](0x29) (Comparator Mode), nonconsecutive trip type is not supported.");
            Descriptions(0x21).Add("Bit[7:5]", "TEMP_LO_DET_CNTR", "TEMP_LO_DET_CNTR is a read only register that holds the count for the number of times the temperature sensor ADC data went below the temperature alarm low threshold after the counter was cleared.");

            // Each 16-bit threshold is split across two consecutive addresses, MSB first:
            // 0x22/0x23 hold the high alarm and 0x24/0x25 the low alarm. Per the text, the
            // defaults 0x7FFF and 0x8000 are the signed 16-bit extremes.
            Descriptions(0x22).Add("Bit[7:0]", "TEMP_HI_THRESH_MSB", "\r\nThe ALARM_HI[15:8] bits are the most significant byte of the 16-bit temperature sensor alarm high threshold, ALARM_HI[15:0].\u00A0 The default for the Alarm High threshold is 0x7FFF, which is the highest temperature setting and also disables the alarm.");
			Descriptions(0x23).Add("Bit[7:0]", "TEMP_HI_THRESH_LSB", "\r\nThe ALARM_HI[7:0] bits are the least significant byte of the 16-bit temperature sensor alarm high threshold.\r\nSee ALARM_HI[15:8] for details.");
			Descriptions(0x24).Add("Bit[7:0]", "TEMP_LO_THRESH_MSB", "\r\nThe ALARM_LO[15:8] bits are the most significant byte of the 16-bit temperature sensor alarm low threshold, ALARM_LO[15:0]. The default for the Alarm Low threshold is 0x8000, which is the lowest temperature setting and also disables the alarm.");
			Descriptions(0x25).Add("Bit[7:0]", "TEMP_LO_THRESH_LSB", "\r\nThe ALARM_LO[7:0] bits are the least significant byte of the 16-bit temperature sensor alarm low threshold.\r\nSee ALARM_LO[15:8] for details.");

            // The slope thresholds are unsigned 8-bit multiples of 5 mK per sample. For example, a
            // value of 20 gives 20 × 5 = 100 mK per sample, and the maximum of 255 gives 1275 mK
            // per sample.
            Descriptions(0x26).Add("Bit[7:0]", "TEMP_INC_THRESH", "TEMP_INC_THRESH sets the positive change-in-temperature slope threshold in units of 5mK/LSB/SAMPLE. It is unsigned. TEMP_INC_THRESH = 5mK*N/SAMPLE where N={0 to 255}.");
			Descriptions(0x27).Add("Bit[7:0]", "TEMP_DEC_THRESH", "TEMP_DEC_THRESH sets the negative change-in-temperature slope threshold in units of 5mK/LSB/SAMPLE. It is unsigned. TEMP_DEC_THRESH = 5mK*N/SAMPLE where N={0 to 255}.");

			// This 3-bit field at 2:0 of 0x28 is the same one that SetupRegisterInfo binds to
			// cmb_RateOfChangeFilter.
			Descriptions(0x28).Add("Bit[2:0]", "RATE_CHANGE", "RATE_CHG_FILTER selects the length of the change-in-temperature FIR filter.");
			Descriptions(0x28).Add("Bit[3]", "CHG_DET_EN", "When CHG_DET_EN is set to 0, temperature change detection is disabled, and therefore TEMP_DEC_FAST[5](0x00) and TEMP_INC_FAST[4](0x00) status bits and corresponding interrupts are disabled. Change detection is also disabled atumatically, when EXT_CVT_EN[7](0x12) is set to 0 and AUTO[1](0x2A) is set to 0. When AUTO is set to 1 or if EXT_CVT_EN is set to 1, change detection may be enabled by setting CHG_DET_EN to 1.\r\nNote that when EXT_CVT_EN is set to 1, the external convert pulses are expected to be periodic. If the convert pulses are not periodic, change detection is not meaningful, and therefore CHG_DET_EN must be set to 0.");

			// TEMP_CONFIGURATION_2 documents a 4-bit period in 3:0 and ALERT_MODE in bit 7. The
			// ALERT_MODE text keeps literal {{max_num}} placeholders as written.
			Descriptions(0x29).Add("Bit[3:0]", "TEMP_PERIOD", "TEMP_PERIOD sets the sample period for temperature conversion when AUTO[1](0x2A) is set to 1.");
            Descriptions(0x29).Add("Bit[7]", "ALERT_MODE", "When the ALERT_MODE is set to 0 if autonomous conversion mode is enabled, the {{max_num}} is set for interrupt mode alerts. In this mode, the {{max_num}} will send an interrupt to the MCU when the temperature passes either the high temperature threshold or the low temperature threshold value. The TEMP_LO[3](0x00) and TEMP_HI[2](0x00) alerts are cleared once the I2C read occurs.\r\nWhen the ALERT_MODE is set to 1 if autonomous conversion mode is enabled, the {{max_num}} is set for comparator mode alerts. In this mode, if TEMP_HI_EN[2](0x02) is set to 1, the {{max_num}} will send an interrupt to the MCU when the temperature is measured higher than the high temperature threshold. Both the TEMP_HI status and the interrupt pin will stay asserted until the temperature falls below the set low temperature threshold value. The TEMP_LO status is disabled and will always read 0 in this mode. No alerts are cleared once the I2C read occurs. In this mode, TEMP_HI_TRIP[3](0x20) and TEMP_LO_TRIP[3](0x21) are ignored, and only consecutive trip type is supported.");

			// TEMP_CONVERT documents two control bits: CONVERT_T in bit 0 and AUTO in bit 1.
			Descriptions(0x2A).Add("Bit[0]", "CONVERT_T", "Set CONVERT_T = 1 to start temperature data conversions. This bit stays high while conversion is in progress and is set to zero when the conversion completes. For manual mode with AUTO = 0, the conversion is considered complete after one conversion. For auto mode with AUTO = 1, the conversions are continuous at the sample rate programmed in TEMP_PERIOD[3:0](0x29) register, and will not stop until CONVERT_T bit is deasserted. Set CONVERT_T = 0 to immediately abort any conversion in progress. When writing 0 to CONVERT_T bit, it is important to write 0 to AUTO bit as well.\u00A0So for auto mode, the conversion is considered complete when AUTO and CONVERT_T bits are set to 0.\u00A0Writing 1 to the CONVERT_T bit is ignored, if temperature conversion is in progress.\r\nCONVERT_T bit is ignored\u00A0if the CVT pin is used for initiating a temperature conversion. See EXT_CVT_EN[7](0x12) description.");
			Descriptions(0x2A).Add("Bit[1]", "AUTO", "Set AUTO is set to 1 for autonomous mode. In this mode, When CONVERT_T is set to 1, the temperature conversions are continuous at the rate determined by TEMP_PERIOD[3:0](0x29) register.\r\nWhen AUTO is set to 0, one temperature conversion is initiated by the CONVERT_T bit.\r\nAUTO bit is ignored if the CVT pin is used for initiating a temperature conversion.\u00A0See EXT_CVT_EN[7](0x12) description.");

			// The temperature reading is a 16-bit value split across 0x2B (high byte) and 0x2C
			// (low byte).
			Descriptions(0x2B).Add("Bit[7:0]", "TEMP_DATA_MSB", "TEMP_DATA[15:8] is a read-only register that holds the most significant byte of the 16-bit temperature TEMP_DATA[15:0].\r\nTEMP_DATA[15:0] holds the temperature data from the last temperature conversion. This is useful when AUTO[1](0x2A) is set to 0, and CONVERT_T[0](0x2A) is used for initiating a temperature conversion, and the application does not need to read the FIFO. The data is also saved in the FIFO.\r\nTEMP_DATA[15:8] and\u00A0TEMP_DATA[7:0] registers must be read in a single burst using the serial interface, to ensure that the two bytes correspond to the same sample.");
			Descriptions(0x2C).Add("Bit[7:0]", "TEMP_DATA_LSB", "TEMP_DATA[7:0] is a read-only register that holds the least significant byte of the 16-bit temperature TEMP_DATA[15:0].\r\nSee TEMP_DATA[15:8] for details.");
            // The slope is a 9-bit two's-complement value. Its sign bit is bit 0 of 0x2D and its
            // lower eight bits are in 0x2E, so it ranges from −256 to 255, each step 0.005 °C per
            // sample. For example, 0x1 in 0x2D with 0xFF in 0x2E is 0x1FF, which is −1.
            Descriptions(0x2D).Add("Bit[0]", "TEMP_SLOPE_MSB", "TEMP_SLOPE[8] is a read-only register and has the most significant bit of the 9-bit temperature slope, TEMP_SLOPE[8:0]. The lower 8 bits are in TEMP_SLOPE[7:0] register.\r\nTEMP_SLOPE[8:0] is a 2's compliment number which represents the slope value calculated (0.005C per sample per LSB) for a set of temperature measurements as programmed in the RATE_CHG_FILTER[2:0](0x28) register.\r\nTEMP_SLOPE[8] and\u00A0TEMP_SLOPE[7:0] registers must be read in a single burst using the serial interface, to ensure that the two bytes correspond to the same slope.\r\nSee Detailed Description section for more information.");
			Descriptions(0x2E).Add("Bit[7:0]", "TEMP_SLOPE_LSB", "TEMP_SLOPE[7:0] is a read-only register and has the lower byte of the 9-bit temperature slope. The most significant bit is in TEMP_SLOPE[8] register.\r\nSee TEMP_SLOPE[8] register for details.");

			// Six consecutive byte registers, 0x30–0x35, each hold one byte of the unique ID. The
			// field names add an underscore (UNIQUE_ID_1) that the RegMap names lack.
			Descriptions(0x30).Add("Bit[7:0]", "UNIQUE_ID_1", "Factory set to unique ID.UNIQUE_ID1 to UNIQUE_ID6 are read from the OTP.\r\nSee OTP map at ADDR[4:0] in the test register 0x12.");
			Descriptions(0x31).Add("Bit[7:0]", "UNIQUE_ID_2", "Factory set to unique ID.");
			Descriptions(0x32).Add("Bit[7:0]", "UNIQUE_ID_3", "Factory set to unique ID.");
			Descriptions(0x33).Add("Bit[7:0]", "UNIQUE_ID_4", "Factory set to unique ID.");
			Descriptions(0x34).Add("Bit[7:0]", "UNIQUE_ID_5", "Factory set to unique ID.");
			Descriptions(0x35).Add("Bit[7:0]", "UNIQUE_ID_6", "Factory set to unique ID.");

			// PART_IDENTIFIER at 0xFF is the last RegMap entry, so a Descriptions lookup for it
			// scans the whole array.
			Descriptions(0xFF).Add("Bit[7:0]", "PART_ID", "This register stores the part identifier for the chip.");

		}

        /// <summary>
        /// Fills bitLabels[0..7] from panelRegisterBits by control name. The array must already
        /// hold at least eight slots. The string indexer of a ControlCollection returns null for a
        /// missing key, so a misnamed label leaves a null slot instead of throwing. The lookup also
        /// only finds labels that are direct children of the panel.
        /// </summary>
        private void SetupBitLabels()
        {
            // Both fonts copy lblBit0's family and size and differ only in style, so all eight
            // labels are assumed to share lblBit0's font.
            RegularFont = new Font(lblBit0.Font, FontStyle.Regular);
            BoldFont = new Font(lblBit0.Font, FontStyle.Bold);

            for ( int i = 0; i < 8; i++)
            {
                // The "D1" format gives a single digit for 0–7, so the names run lblBit0 through
                // lblBit7. For example, i = 3 gives "lblBit3".
                string controlName = "lblBit" + i.ToString("D1");
                bitLabels[i] = (Label)panelRegisterBits.Controls[controlName];
            }
        }

        /// <summary>
        /// Returns the description collection of the first RegMap entry whose RegAddr equals
        /// address, or null if there is none. For example, 0x28 returns the TEMP_CONFIGURATION_1
        /// descriptions, while 0x01 returns null because that address is not in the table. RegMap
        /// must already be assigned; otherwise the foreach throws a NullReferenceException.
        /// </summary>
        public RegisterFieldDescriptions Descriptions(int address)
		{
			foreach (RegisterInfo reg in RegMap)
			{
				if (reg.RegAddr == address)
				{
					return reg.RegDescriptions;
				}
			}
			return null;
		}

		/// <summary>
		/// Registers one control-to-field binding in RegInfo, keyed by the combo box itself.
		/// Address 0x28 matches the TEMP_CONFIGURATION_1 entry in RegMap.
		/// </summary>
		public void SetupRegisterInfo()
		{
            // RATE_CHG_FILTER, bits 2:0 of TEMP_CONFIGURATION_1, for RegisterSet and RegisterGet.
            RegInfo[cmb_RateOfChangeFilter] = new RegisterInfo(0x28, 2, 3);
        }

		/// <summary>
		/// Returns the raw byte widened to int, so the result always lies in 0–255. The control
		/// argument is not consulted.
		/// </summary>
		private int ParseReadInt(Control control, byte readVal)
		{
			return readVal;
		}

		/// <summary>
		/// Decides whether a control should show as selected for a raw field value. Radio buttons
		/// and check boxes are selected only when the byte equals their Tag converted with
		/// Convert.ToByte. For example, with Tag "2", a readVal of 2 gives true and 3 gives false.
		/// A null Tag converts to 0. A non-numeric Tag throws FormatException, and a Tag above 255
		/// throws OverflowException.
		/// </summary>
		private bool ParseReadBool(Object obj, byte readVal)
		{
			if (obj is MaximStyle.MaximRadioButton)
			{
				// The cast to Control is only needed to reach Tag. The check-box branch below
				// performs the same comparison.
				Control rb = (Control)obj;
				return readVal == Convert.ToByte(rb.Tag);
			}
			else if (obj is MaximStyle.MaximCheckBox)
			{
				Control cb = (Control)obj;
				return readVal == Convert.ToByte(cb.Tag);
			}

			// Any other object falls back to Convert.ToBoolean, which is true for any nonzero
			// byte. For example, 0x04 gives true and 0x00 gives false.
			return Convert.ToBoolean(readVal);
		}

		/// <summary>
		/// Formats the byte as unsigned decimal, not hex. For example, 0x2A becomes "42". The obj
		/// argument is not consulted.
		/// </summary>
		private string ParseReadString(Object obj, byte readVal)
		{
			return readVal.ToString();
		}

		/// <summary>
		/// Auto-property that stays false until it is set.
		/// </summary>
		public bool IsFahrenheit { get; set; }
	}
}
