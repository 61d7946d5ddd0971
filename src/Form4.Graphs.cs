using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace ARESII_Data_Transfer
{
    partial class Form4
    {
        private void graph_MouseClick(object sender, MouseEventArgs e)
        {
            int pointIndex;
            CurveItem nearestCurve;
            if (editing_mode && ((ZedGraphControl)sender).GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out nearestCurve, out pointIndex))
            {
                point_to_be_deleted.any_is_selected = true;
                if (sender == graph_zone)
                {
                    // Points on the "nonmeasured" curve cannot be selected.
                    if (nearestCurve.Label.Text != "nonmeasured")
                    {
                        // Z packs the record position into its low 30 bits and the receiver number
                        // into the bits above. For example, Z = (3 << 30) | 1000 gives offset 1000
                        // and receiver 3.
                        point_to_be_deleted.datafile_offset = (int)((long)nearestCurve.Points[pointIndex].Z & 0x3FFFFFFFL);
                        point_to_be_deleted.receiver_No = (int)((long)nearestCurve.Points[pointIndex].Z >> 30);
                    }
                    else
                    {
                        point_to_be_deleted.any_is_selected = false;
                        point_to_be_deleted.receiver_No = 16;
                    }
                }
                else
                {
                    point_to_be_deleted.datafile_offset = (int)nearestCurve.Points[pointIndex].Z;
                    // On the other graphs the curve label is the receiver number as text.
                    // int.Parse throws if the label is not numeric.
                    point_to_be_deleted.receiver_No = int.Parse(nearestCurve.Label.Text);
                }
                // Receiver n maps to bit n+4, so receiver 2 gives 64. For the "nonmeasured" case,
                // 16 << 16 = 0x100000 truncates to a ushort value of 0.
                point_to_be_deleted.array = (ushort)(16 << point_to_be_deleted.receiver_No);
                if (point_to_be_deleted.any_is_selected)
                {
                    // The scroll offsets are reset only when a real point was picked.
                    ves_position_offset = 0;
                    layer_spacing_offset = 0;
                    hist_graph_offset = 0;
                }
                if (point_to_be_deleted.any_is_selected)
                {
                    datafile.ReadDataLine(point_to_be_deleted.datafile_offset, CultureInfo.CreateSpecificCulture("en-US"), false, false);
                }
                Display_Meas_Results(point_to_be_deleted.array);
            }
        }

        private void Graph_rescale(ZedGraphControl graph, double x_val_to_be_displayed, double y_val_to_be_displayed)
        {
            Scale xScale = graph.GraphPane.XAxis.Scale;
            Scale yScale = graph.GraphPane.YAxis.Scale;
            // NaN leaves an axis untouched, as does a value already inside its range.
            if (!double.IsNaN(x_val_to_be_displayed))
            {
                if (x_val_to_be_displayed > xScale.Max || x_val_to_be_displayed < xScale.Min)
                {
                    if (xScale.IsLog)
                    {
                        // On a log axis the shift is in decades and moves the geometric centre of
                        // the range onto the value. For example, min 1, max 100 and value 1000
                        // give shift 2, so the range becomes 100..10000.
                        double shift = Math.Log10(x_val_to_be_displayed) - Math.Log10(xScale.Max) / 2.0 - Math.Log10(xScale.Min) / 2.0;
                        xScale.Max *= Math.Pow(10.0, shift);
                        xScale.Min *= Math.Pow(10.0, shift);
                    }
                    else
                    {
                        // On a linear axis the range keeps its width and is centred on the value.
                        // For example, 0..10 with value 25 becomes 20..30.
                        double shift = x_val_to_be_displayed - xScale.Max / 2.0 - xScale.Min / 2.0;
                        xScale.Max += shift;
                        xScale.Min += shift;
                    }
                }
            }
            if (!double.IsNaN(y_val_to_be_displayed))
            {
                if (y_val_to_be_displayed > yScale.Max || y_val_to_be_displayed < yScale.Min)
                {
                    if (yScale.IsLog)
                    {
                        double shift = Math.Log10(y_val_to_be_displayed) - Math.Log10(yScale.Max) / 2.0 - Math.Log10(yScale.Min) / 2.0;
                        yScale.Max *= Math.Pow(10.0, shift);
                        yScale.Min *= Math.Pow(10.0, shift);
                    }
                    else
                    {
                        double shift = y_val_to_be_displayed - yScale.Max / 2.0 - yScale.Min / 2.0;
                        yScale.Max += shift;
                        yScale.Min += shift;
                    }
                }
            }
        }

        private void button_hist_select_last_Click(object sender, EventArgs e)
        {
            if (editing_mode)
            {
                Select_last_measurement_to_be_deleted();
                layer_spacing_offset = 0;
                ves_position_offset = 0;
                hist_graph_offset = 0;
                Display_Meas_Results(point_to_be_deleted.array);
            }
        }

        private void Select_last_measurement_to_be_deleted()
        {
            // An empty history, shown by a zero first entry, leaves nothing selected and sets the
            // mask to all bits.
            if (hist_data_offsets[0] != 0u)
            {
                point_to_be_deleted.any_is_selected = false;
                point_to_be_deleted.datafile_offset = (int)hist_data_offsets[0];
                datafile.ReadDataLine(point_to_be_deleted.datafile_offset, CultureInfo.CreateSpecificCulture("en-US"), false, false);
                uint lastOrder = 0u;
                // Among the receivers present in array_code, this picks the one with the highest
                // measured_order. Because the comparison uses <=, a tie goes to the higher
                // receiver number. Receivers marked ORDER_NOT_MEASURED are skipped.
                for (int receiver = 0; receiver < 10; receiver++)
                {
                    if ((datafile.encoded_data.array_code & (16 << receiver)) != 0
                        && lastOrder <= datafile.encoded_data.measured_order[receiver]
                        && datafile.encoded_data.measured_order[receiver] != DataEncoding.ORDER_NOT_MEASURED)
                    {
                        point_to_be_deleted.receiver_No = receiver;
                        point_to_be_deleted.array = (ushort)(16 << receiver);
                        lastOrder = datafile.encoded_data.measured_order[receiver];
                        point_to_be_deleted.any_is_selected = true;
                    }
                }
                return;
            }
            point_to_be_deleted.any_is_selected = false;
            point_to_be_deleted.array = ushort.MaxValue;
        }

        private unsafe void Delete_Measured_Data()
        {
            if (editing_mode && point_to_be_deleted.any_is_selected)
            {
                // The default button is Cancel, so pressing Enter does not delete.
                if (MessageBox.Show("Are you sure to delete data point ?", "Delete?", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    deleted_data = true;
                    measurement_finished = false;
                    int pointsBefore = 0;
                    int pointsAfter = 0;
                    uint offset = (uint)point_to_be_deleted.datafile_offset;
                    uint nextOffset;
                    ushort measuredArrays;
                    // The points measured on the original record are counted only when
                    // FindMeasPoints leaves the offset on that record.
                    FindMeasPoints(ref offset, out nextOffset, DataEncoding.ORDER_DELETED, out measuredArrays);
                    if (offset == point_to_be_deleted.datafile_offset)
                    {
                        for (int receiver = 0; receiver < 10; receiver++)
                        {
                            if ((measuredArrays & (16 << receiver)) != 0)
                            {
                                pointsBefore++;
                            }
                        }
                    }

                    // Both values are captured before AppendData, so newOffset is exactly where
                    // the copied record starts.
                    int newOffset = datafile.length;
                    ushort lastPacketID = (ushort)datafile.lastPacketID;
                    datafile.AppendData(datafile.datafile, point_to_be_deleted.datafile_offset, datafile.encoded_data.packet_size);
                    datafile.Store_MeasVal_To_DFlash_Or_Mem((uint)newOffset, point_to_be_deleted.array, 0, false, false);

                    ushort header;
                    fixed (byte* p = &datafile.datafile[newOffset])
                    {
                        header = *(ushort*)p;
                    }
                    // Keeps the low 12 bits of the copied header and forces the top nibble to 0x3
                    // (12288 = 0x3000). The result is written back through a raw pointer in
                    // machine byte order.
                    header &= 4095;
                    header |= 12288;
                    fixed (byte* p = &datafile.datafile[newOffset])
                    {
                        *(ushort*)p = header;
                    }
                    // Bytes 2..3 of the new record take the packet ID that was read before
                    // AppendData ran.
                    fixed (byte* p = &datafile.datafile[newOffset + 2])
                    {
                        *(ushort*)p = lastPacketID;
                    }
                    // Bytes 4..7 of the old record are overwritten with the offset of its appended
                    // replacement, which links the original to the copy.
                    fixed (byte* p = &datafile.datafile[point_to_be_deleted.datafile_offset + 4])
                    {
                        *(int*)p = newOffset;
                    }

                    offset = (uint)newOffset;
                    FindMeasPoints(ref offset, out nextOffset, DataEncoding.ORDER_DELETED, out measuredArrays);
                    if ((int)offset == newOffset)
                    {
                        for (int receiver = 0; receiver < 10; receiver++)
                        {
                            if ((measuredArrays & (16 << receiver)) != 0)
                            {
                                pointsAfter++;
                            }
                        }
                    }
                    // The measurement counter moves only when the original had no counted points
                    // and the copy has some.
                    if (pointsBefore == 0 && pointsAfter != 0)
                    {
                        connectedMC.measurements_measured--;
                        connectedMC.measurements_to_be_measured++;
                    }
                    // The net difference is applied with opposite signs to the two point counters,
                    // so their sum stays constant.
                    pointsAfter -= pointsBefore;
                    connectedMC.points_measured -= pointsAfter;
                    connectedMC.points_to_be_measured += pointsAfter;

                    // This checks whether any receiver other than the selected one still holds
                    // used, non-deleted data at the original offset.
                    bool noOtherValidData = true;
                    for (int receiver = 0; receiver < 10; receiver++)
                    {
                        if (receiver != point_to_be_deleted.receiver_No)
                        {
                            bool used, deleted;
                            datafile.Get_U((uint)point_to_be_deleted.datafile_offset, receiver, out used, out deleted);
                            if (used & !deleted)
                            {
                                noOtherValidData = false;
                            }
                        }
                    }

                    int histIndex = 0;
                    // The search index is clamped so it stays valid, and the check after it
                    // confirms an actual match before the history is changed.
                    while (histIndex < hist_data_offsets.Length && hist_data_offsets[histIndex] != point_to_be_deleted.datafile_offset)
                    {
                        histIndex++;
                    }
                    if (histIndex >= hist_data_offsets.Length)
                    {
                        histIndex = hist_data_offsets.Length - 1;
                    }
                    if (hist_data_offsets[histIndex] == point_to_be_deleted.datafile_offset)
                    {
                        // If nothing valid remains, the entry is removed by shifting the later
                        // entries left and zeroing the last slot. Otherwise the entry is repointed
                        // to the copy. A zero entry marks the end of the history.
                        if (noOtherValidData)
                        {
                            for (int k = histIndex; k < hist_data_offsets.Length - 1; k++)
                            {
                                hist_data_offsets[k] = hist_data_offsets[k + 1];
                            }
                            hist_data_offsets[hist_data_offsets.Length - 1] = 0u;
                        }
                        else
                        {
                            hist_data_offsets[histIndex] = (uint)newOffset;
                        }
                    }
                    // The selection is cleared only after a confirmed delete. Cancel keeps it.
                    point_to_be_deleted.any_is_selected = false;
                    point_to_be_deleted.array = 0;
                    point_to_be_deleted.datafile_offset = 0;
                    point_to_be_deleted.receiver_No = 99;
                }
                graph_hist.Focus();
            }
        }

        private void graph_hist_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (editing_mode)
            {
                // The right button is shown only when the visible range starts after the first
                // history index.
                if (graph_hist.GraphPane.XAxis.Scale.Min > 0.0)
                {
                    button_hist_right.Visible = true;
                }
                else
                {
                    button_hist_right.Visible = false;
                }
                button_hist_left.Visible = false;
                // The left button appears only when a stored history entry lies past the visible
                // maximum. The scan stops at the first zero entry.
                for (int k = 0; k < hist_data_offsets.Length; k++)
                {
                    if (hist_data_offsets[k] == 0u)
                    {
                        break;
                    }
                    if (k > graph_hist.GraphPane.XAxis.Scale.Max)
                    {
                        button_hist_left.Visible = true;
                        return;
                    }
                }
            }
        }

        private bool VES_Fill_El_Pos_By_Methodfile(Methodfile methodfile, ref int line_number, int measurement_mode_index)
        {
            // Every call first resets the 13 electrodes. Only the first four are marked used,
            // which is the state left behind when the method returns false.
            for (int k = 0; k < 13; k++)
            {
                ves_el_used[k] = k < 4;
                ves_el_positions[k] = 0.0;
                ves_el_colours[k] = "";
            }
            if (line_number < 0)
            {
                line_number = 0;
                return false;
            }
            // An out-of-range start index is clamped and returns false. With no data lines,
            // line_number becomes -1.
            if (line_number >= methodfile.datalines.Length)
            {
                line_number = methodfile.datalines.Length - 1;
                return false;
            }
            // Scans forward for the first line of the requested type. If none is found, it returns
            // false with line_number on the last line.
            while (methodfile.datalines[line_number].type != measurement_mode_index)
            {
                if (line_number < methodfile.datalines.Length - 1)
                {
                    line_number = line_number + 1;
                }
                else
                {
                    return false;
                }
            }

            uint[] electrodes = methodfile.get_electrode_positions(line_number);
            for (int k = 0; k < 13; k++)
            {
                if (electrodes[k] == Methodfile.POSITION_UNUSED)
                {
                    ves_el_used[k] = false;
                }
                else
                {
                    ves_el_used[k] = true;
                    // An electrode still to be entered has no colour and a NaN position.
                    if (electrodes[k] == Methodfile.POSITION_TO_ENTER)
                    {
                        ves_el_colours[k] = "";
                        ves_el_positions[k] = double.NaN;
                    }
                    else
                    {
                        // The top three bits select the electrode colour. Any pattern not listed
                        // here, including zero, leaves the colour empty.
                        switch (electrodes[k] & 0xE0000000u)
                        {
                            case 0x20000000u:
                                ves_el_colours[k] = "red";
                                break;
                            case 0x40000000u:
                                ves_el_colours[k] = "green";
                                break;
                            case 0x60000000u:
                                ves_el_colours[k] = "blue";
                                break;
                            case 0x80000000u:
                                ves_el_colours[k] = "yellow";
                                break;
                            case 0xA0000000u:
                                ves_el_colours[k] = "white";
                                break;
                            case 0xC0000000u:
                                ves_el_colours[k] = "black";
                                break;
                            default:
                                ves_el_colours[k] = "";
                                break;
                        }
                        if ((electrodes[k] & 0x08000000u) == 0x08000000u)
                        {
                            // Bit 27 is the sign of a 28-bit value, and the top nibble is filled
                            // to sign-extend it. For example, 0x0FFFFC18 becomes 0xFFFFFC18 =
                            // -1000, which is -1.0. Positions are stored in thousandths.
                            ves_el_positions[k] = unchecked((int)(electrodes[k] & 0x0FFFFFFFu | 0xF0000000u)) / 1000.0;
                        }
                        else
                        {
                            ves_el_positions[k] = (electrodes[k] & 0x0FFFFFFFu) / 1000.0;
                        }
                    }
                }
            }
            ves_array = (ushort)methodfile.get_data_line_array(line_number);
            return true;
        }

        private void graph_zone_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // This assumes about 300 pixels across the axis span and sizes symbols to 0.7 of the
            // electrode spacing, using half the spacing vertically. The smaller of the two wins,
            // with a floor of 3. For example, an x span of 30, a y span of 10 and el_dist_x 2 give
            // min(14, 21) = 14.
            float sizeX = (float)(300f / (float)(graph_zone.GraphPane.XAxis.Scale.Max - graph_zone.GraphPane.XAxis.Scale.Min) * datafile.el_dist_x * 0.7);
            float symbolSize = Math.Min((float)(300f / (float)(graph_zone.GraphPane.YAxis.Scale.Max - graph_zone.GraphPane.YAxis.Scale.Min) * datafile.el_dist_x / 2.0 * 0.7), sizeX);
            symbolSize = Math.Max(symbolSize, 3f);
            foreach (LineItem curve in graph_zone.GraphPane.CurveList)
            {
                if (curve.Label.Text != "Edit")
                {
                    curve.Symbol.Size = symbolSize;
                }
                else
                {
                    // The "Edit" curve is drawn four times larger so the selected point stands
                    // out.
                    curve.Symbol.Size = 4f * symbolSize;
                }
            }
        }

        private void button_size_Click(object sender, EventArgs e)
        {
            if (sender == button_hist_size)
            {
                // A panel height under 600 means the tiled layout, so the click enlarges it.
                // Otherwise the three 332x338 tiles are restored.
                if (panel_Hist.Size.Height < 600)
                {
                    panel_Hist.Location = new Point(338, 0);
                    panel_Hist.Size = new Size(670, 664);
                    panel_VES.Visible = false;
                    button_STOP.Size = new Size(658, 40);
                    button_STOP.Location = new Point(343, 665);
                }
                else
                {
                    panel_Hist.Location = new Point(676, 370);
                    panel_Hist.Size = new Size(332, 338);
                    panel_Layer.Location = new Point(0, 370);
                    panel_Layer.Size = new Size(332, 338);
                    panel_VES.Location = new Point(338, 370);
                    panel_VES.Size = new Size(332, 338);
                    panel_Hist.Visible = true;
                    panel_VES.Visible = true;
                    button_STOP.Size = new Size(332, 40);
                    button_STOP.Location = new Point(338, 324);
                }
            }
            if (sender == button_layer_size)
            {
                if (panel_Layer.Size.Height < 600)
                {
                    panel_Layer.Location = new Point(338, 0);
                    panel_Layer.Size = new Size(670, 664);
                    panel_Hist.Visible = false;
                    panel_VES.Visible = false;
                    button_STOP.Size = new Size(658, 40);
                    button_STOP.Location = new Point(343, 665);
                }
                else
                {
                    panel_Hist.Location = new Point(676, 370);
                    panel_Hist.Size = new Size(332, 338);
                    panel_Layer.Location = new Point(0, 370);
                    panel_Layer.Size = new Size(332, 338);
                    panel_VES.Location = new Point(338, 370);
                    panel_VES.Size = new Size(332, 338);
                    panel_Hist.Visible = true;
                    panel_VES.Visible = true;
                    button_STOP.Size = new Size(332, 40);
                    button_STOP.Location = new Point(338, 324);
                }
            }
            if (sender == button_ves_size)
            {
                if (panel_VES.Size.Height < 600)
                {
                    panel_VES.Location = new Point(338, 0);
                    panel_VES.Size = new Size(670, 664);
                    panel_Hist.Visible = false;
                    button_STOP.Size = new Size(658, 40);
                    button_STOP.Location = new Point(343, 665);
                    // Returning here leaves panel_Layer untouched while the VES panel is enlarged.
                    return;
                }
                panel_Hist.Location = new Point(676, 370);
                panel_Hist.Size = new Size(332, 338);
                panel_Layer.Location = new Point(0, 370);
                panel_Layer.Size = new Size(332, 338);
                panel_VES.Location = new Point(338, 370);
                panel_VES.Size = new Size(332, 338);
                panel_Hist.Visible = true;
                panel_VES.Visible = true;
                button_STOP.Size = new Size(332, 40);
                button_STOP.Location = new Point(338, 324);
            }
        }

        private void graph_zone_SizeChanged(object sender, EventArgs e)
        {
            // This is the same sizing as the zoom handler, and the two must be kept in step.
            float sizeX = (float)(300f / (float)(graph_zone.GraphPane.XAxis.Scale.Max - graph_zone.GraphPane.XAxis.Scale.Min) * datafile.el_dist_x * 0.7);
            float symbolSize = Math.Min((float)(300f / (float)(graph_zone.GraphPane.YAxis.Scale.Max - graph_zone.GraphPane.YAxis.Scale.Min) * datafile.el_dist_x / 2.0 * 0.7), sizeX);
            symbolSize = Math.Max(symbolSize, 3f);
            foreach (LineItem curve in graph_zone.GraphPane.CurveList)
            {
                if (curve.Label.Text != "Edit")
                {
                    curve.Symbol.Size = symbolSize;
                }
                else
                {
                    curve.Symbol.Size = 4f * symbolSize;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
