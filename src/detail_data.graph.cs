/*
 * Draws the selected readings as a chart in two places. creat_graph renders a fixed 1280×768
 * bitmap and stores it as PNG in stream_pic for the Excel workbook. pictureBox_graph_Paint draws
 * the same chart straight onto the picture box at the control's size. Both read the scale fields,
 * the humidity bounds and the time-label fields, which save_button_Click or update_param_graph
 * must set first. The plot area is the middle 80% of the surface after a 10% left and top margin,
 * values map linearly onto it, and readings are spaced evenly by index, not by time. Any exception
 * ends drawing without a message.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace datalogger
{
    public partial class detail_data : Form
    {
        /// <summary>
        /// Save calls this after setting the scale fields and before copying stream_pic into the
        /// workbook. The picture therefore uses the same scale as the PDF graph.
        /// </summary>
        public void creat_graph()
        {
            try
            {
                // The bitmap size is fixed, so the workbook picture is always 1280×768 whatever
                // the size of the form's picture box.
                int img_w = 1280;
                int img_h = 768;
                Bitmap temp_graph = new Bitmap(img_w, img_h);

                // Font sizes also act as layout units: label and legend offsets below are
                // multiples of draw_font_size_fix, here 10 pixels.
                int draw_font_size_fix = 10;
                int scale_font_size = 14;

                // Every drawing call goes into the in-memory bitmap, cleared to white first, and
                // nothing reaches the screen.
                Graphics gh = Graphics.FromImage(temp_graph);
                gh.Clear(System.Drawing.Color.White);

                gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                gh.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // Temperature-only loggers draw the temperature curve with the blue pen. Humidity
                // loggers use red for temperature and blue for humidity.
                Pen pen = new Pen(System.Drawing.Color.Black, 1);
                Pen pen_data_blue = new Pen(System.Drawing.Color.Blue, 1);
                Pen pen_data_red = new Pen(System.Drawing.Color.Red, 1);
                Pen pen_light_dash = new Pen(System.Drawing.Color.LightGray, 1);
                pen_light_dash.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_light_dash.DashPattern = new float[] { 5, 5 };

                Pen pen_up_line_red = new Pen(System.Drawing.Color.Red, 2);
                pen_up_line_red.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_up_line_red.DashPattern = new float[] { 5, 5 };
                Pen pen_down_line_blue = new Pen(System.Drawing.Color.Blue, 2);
                pen_down_line_blue.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_down_line_blue.DashPattern = new float[] { 5, 5 };

                // For humidity loggers the low temperature limit is red like the high one, leaving
                // blue for the humidity limits and curve.
                if (hum_flag == 1)
                {
                    pen_down_line_blue.Color = System.Drawing.Color.Red;
                }

                Brush br_text_black = new SolidBrush(System.Drawing.Color.Black);
                Font draw_font = new Font("Arial", draw_font_size_fix);

                Pen pen_mark_green = new Pen(System.Drawing.Color.DarkGreen, 1);

                Font scale_font = new Font("Arial", scale_font_size);

                // height_rate 10 and m0 8 give a 10% margin and an 80% plot size: here x0 = 128,
                // y0 = 76.8, x_inch = 1024 and y_inch = 614.4.
                float height_rate = 10;
                float m0 = 8 * height_rate / 10;

                float x0 = img_w / height_rate, y0 = img_h / height_rate;

                float x_inch = img_w * m0 / height_rate, y_inch = img_h * m0 / height_rate;

                // Draw background grid lines
                for (int i = 1; i < 10; i++)
                {
                    // Nine dashed vertical lines split the width into ten time divisions, one per
                    // gap between the eleven time labels.
                    gh.DrawLine(pen_light_dash, x0 + i * x_inch / 10, y0, x0 + i * x_inch / 10, y0 + y_inch);
                }
                for (int i = 1; i < 20; i++)
                {
                    // Nineteen dashed horizontal lines split the height into twenty rows, two per
                    // y-label step.
                    gh.DrawLine(pen_light_dash, x0, y0 + i * y_inch / 20, x0 + x_inch, y0 + i * y_inch / 20);
                }

                // Draw the Y-axis labels
                if (hum_flag == 1)
                {
                    // Humidity loggers get a second unit heading. The temperature heading moves
                    // further left to make room for the humidity label column.
                    gh.DrawString("[" + new_all.temp_unit_c_f + "]", scale_font, br_text_black, x0 - 1 * draw_font_size_fix - 8 * draw_font_size_fix, y0 - 4 * draw_font_size_fix);
                    gh.DrawString("[%RH]", scale_font, br_text_black, x0 - 1 * draw_font_size_fix - 4 * draw_font_size_fix, y0 - 4 * draw_font_size_fix);
                }
                else
                {
                    gh.DrawString("[" + new_all.temp_unit_c_f + "]", scale_font, br_text_black, x0 - 2 * draw_font_size_fix - 6 * draw_font_size_fix, y0 - 4 * draw_font_size_fix);
                }

                // Draw Y-axis labels and X-axis labels
                for (int i = 0; i < 11; i++)
                {
                    // Eleven labels run from max_temp_graph at the top down by interval_graph per
                    // step. Since the scale sets max = min + 10 × interval, the bottom label
                    // equals min_temp_graph.
                    if (hum_flag == 1)
                    {
                        // Temperature labels sit 80 pixels left of the plot and humidity labels 40
                        // pixels left. Each is raised by one font size so it sits around its grid
                        // line.
                        gh.DrawString((max_temp_graph - interval_graph * i).ToString(), draw_font, br_text_black, x0 - 8 * draw_font_size_fix, y0 + i * y_inch / 10 - draw_font_size_fix);
                        gh.DrawString((max_hum_graph - interval_hum_graph * i).ToString(), draw_font, br_text_black, x0 - 4 * draw_font_size_fix, y0 + i * y_inch / 10 - draw_font_size_fix);
                    }
                    else
                    {
                        // Without humidity the temperature labels take the column nearest the
                        // plot.
                        gh.DrawString((max_temp_graph - interval_graph * i).ToString(), draw_font, br_text_black, x0 - 4 * draw_font_size_fix, y0 + i * y_inch / 10 - draw_font_size_fix);
                    }
                }

                for (int i = 0; i < 11; i++)
                {
                    // Label i shows date1_graph plus i tenth-spans, with the date on one line and
                    // the time on a second line below the plot.
                    gh.DrawString(date1_graph.AddTicks(date1_date2_ticks * i).ToString("yy/MM/dd"), draw_font, br_text_black, x0 + i * x_inch / 10 - 3 * draw_font_size_fix, y0 + y_inch + draw_font_size_fix);
                    gh.DrawString(date1_graph.AddTicks(date1_date2_ticks * i).ToString("HH:mm:ss"), draw_font, br_text_black, x0 + i * x_inch / 10 - 3 * draw_font_size_fix, y0 + y_inch + 3 * draw_font_size_fix);
                }

                // Holds the x positions of at most eight marked readings found while the
                // temperature curve is drawn.
                float[] mark_x = new float[8];
                int mark_count = 0;
                // With n readings the first sits on the left edge and the last on the right edge:
                // 5 readings give 1024 / 4 = 256 pixel steps. A single reading gets the full width
                // and is drawn only at x0.
                float step = list_middle.Count > 1 ? x_inch / (list_middle.Count - 1) : x_inch / list_middle.Count;

                float hum_prev_x = 0, hum_prev_y = 0;
                float prev_x = x0;
                // Value to pixel: y = bottom − (v − min) × height / (max − min). With min 0, max
                // 40 and v 20 this gives 691.2 − 307.2 = 384. On an empty list_middle the index
                // throws and stream_pic keeps its previous contents.
                float prev_y = (float)(y0 + y_inch - (list_middle[0].temp - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                // The humidity curve also starts at the left edge, at the first reading's humidity
                // on the 0 to 100 scale.
                if (hum_flag == 1)
                {
                    hum_prev_x = x0;
                    hum_prev_y = (float)(y0 + y_inch - (list_middle[0].hum - min_hum_graph) * y_inch / (max_hum_graph - min_hum_graph));
                }

                // Legend pens for the alarm limits
                Pen pen_legend_high = new Pen(System.Drawing.Color.Red, 2);
                // A short dashed sample and the limit value above the top right corner of the plot
                // form the legend for the two limits.
                pen_legend_high.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_legend_high.DashPattern = new float[] { 2, 2 };
                Brush br_legend_high = new SolidBrush(System.Drawing.Color.Red);
                Pen pen_legend_low = new Pen(System.Drawing.Color.Blue, 2);
                pen_legend_low.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_legend_low.DashPattern = new float[] { 2, 2 };
                Brush br_legend_low = new SolidBrush(System.Drawing.Color.Blue);
                if (hum_flag == 1)
                {
                    pen_legend_low.Color = System.Drawing.Color.Red;
                    br_legend_low = new SolidBrush(System.Drawing.Color.Red);
                }

                float y;

                // Draw alarm zone if applicable
                if (new_all.th_temp_alarm_str == "Yes")
                {
                    // Limits are drawn as dashed lines across the full width at their scaled
                    // heights. The scale is stretched to include both limits, so the lines fall
                    // inside the frame.
                    y = (float)(y0 + y_inch - (new_all.th_temp_alarm_rang_high - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                    gh.DrawLine(pen_up_line_red, x0, y, x0 + x_inch, y);
                    y = (float)(y0 + y_inch - (new_all.th_temp_alarm_rang_low - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                    gh.DrawLine(pen_down_line_blue, x0, y, x0 + x_inch, y);

                    // For humidity loggers the temperature legend sits one line higher than for
                    // other loggers, leaving the lower line to the humidity legend drawn next.
                    if (hum_flag == 1)
                    {
                        gh.DrawLine(pen_legend_high, x0 + x_inch - 14 * draw_font_size_fix, y0 - 2 * draw_font_size_fix - 3 * draw_font_size_fix / 2, x0 + x_inch - 17 * draw_font_size_fix, y0 - 2 * draw_font_size_fix - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_temp_alarm_rang_high.ToString("0.0") + new_all.temp_unit_c_f + "]", draw_font, br_legend_high, x0 + x_inch - 14 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 4 * draw_font_size_fix - draw_font_size_fix / 4);
                        gh.DrawLine(pen_legend_low, x0 + x_inch - 5 * draw_font_size_fix, y0 - 2 * draw_font_size_fix - 3 * draw_font_size_fix / 2, x0 + x_inch - 8 * draw_font_size_fix, y0 - 2 * draw_font_size_fix - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_temp_alarm_rang_low.ToString("0.0") + new_all.temp_unit_c_f + "]", draw_font, br_legend_low, x0 + x_inch - 5 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 4 * draw_font_size_fix - draw_font_size_fix / 4);
                    }
                    else
                    {
                        y = (float)(y0 + y_inch - (new_all.th_temp_alarm_rang_high - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                        gh.DrawLine(pen_up_line_red, x0, y, x0 + x_inch, y);
                        y = (float)(y0 + y_inch - (new_all.th_temp_alarm_rang_low - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                        gh.DrawLine(pen_down_line_blue, x0, y, x0 + x_inch, y);
                        gh.DrawLine(pen_legend_high, x0 + x_inch - 14 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2, x0 + x_inch - 17 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_temp_alarm_rang_high.ToString("0.0") + new_all.temp_unit_c_f + "]", draw_font, br_legend_high, x0 + x_inch - 14 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix - draw_font_size_fix / 4);
                        gh.DrawLine(pen_legend_low, x0 + x_inch - 5 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2, x0 + x_inch - 8 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_temp_alarm_rang_low.ToString("0.0") + new_all.temp_unit_c_f + "]", draw_font, br_legend_low, x0 + x_inch - 5 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix - draw_font_size_fix / 4);
                    }
                }

                // Draw humidity alarm zone if applicable
                if (hum_flag == 1)
                {
                    // From here on every limit pen and legend brush is blue, so the humidity
                    // limits and their legend take the humidity curve's colour.
                    pen_up_line_red.Color = System.Drawing.Color.Blue;
                    pen_down_line_blue.Color = System.Drawing.Color.Blue;
                    pen_legend_high.Color = System.Drawing.Color.Blue;
                    pen_legend_low.Color = System.Drawing.Color.Blue;
                    br_legend_high = new SolidBrush(System.Drawing.Color.Blue);
                    br_legend_low = new SolidBrush(System.Drawing.Color.Blue);
                    // The humidity limits and legend appear only when the file has a humidity
                    // alarm.
                    if (new_all.th_hum_alarm_str == "Yes")
                    {
                        // Humidity limits scale against 0 and 100: a 70% limit lands at 691.2 − 70
                        // × 6.144 = 261.12.
                        y = (float)(y0 + y_inch - (new_all.th_hum_alarm_rang_high - min_hum_graph) * y_inch / (max_hum_graph - min_hum_graph));
                        gh.DrawLine(pen_up_line_red, x0, y, x0 + x_inch, y);
                        y = (float)(y0 + y_inch - (new_all.th_hum_alarm_rang_low - min_hum_graph) * y_inch / (max_hum_graph - min_hum_graph));
                        gh.DrawLine(pen_down_line_blue, x0, y, x0 + x_inch, y);
                        gh.DrawLine(pen_legend_high, x0 + x_inch - 14 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2, x0 + x_inch - 17 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_hum_alarm_rang_high.ToString("0.0") + "%]", draw_font, br_legend_high, x0 + x_inch - 14 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix - draw_font_size_fix / 4);
                        gh.DrawLine(pen_legend_low, x0 + x_inch - 5 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2, x0 + x_inch - 8 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_hum_alarm_rang_low.ToString("0.0") + "%]", draw_font, br_legend_low, x0 + x_inch - 5 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix - draw_font_size_fix / 4);
                    }
                }

                // Draw the temperature line
                for (int i = 0; i < list_middle.Count; i++)
                {
                    // One pass draws the temperature curve and records marked readings. The first
                    // segment starts and ends at the same point and so draws nothing.
                    y = (float)(y0 + y_inch - (list_middle[i].temp - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                    // Only the first eight marked readings in the range get a line; later marks
                    // are still part of the curve.
                    if (list_middle[i].marked != "" && mark_count < 8)
                    {
                        mark_x[mark_count] = x0 + i * step;
                        mark_count++;
                    }
                    // Each segment joins the previous point to the current one, so consecutive
                    // readings are linked regardless of the time between them.
                    gh.DrawLine(hum_flag == 1 ? pen_data_red : pen_data_blue, prev_x, prev_y, x0 + i * step, y);
                    prev_x = x0 + i * step;
                    prev_y = y;
                }

                // Draw the humidity line if applicable
                if (hum_flag == 1)
                {
                    // The humidity curve reuses step, so each humidity point sits directly above
                    // or below its temperature point.
                    for (int i = 0; i < list_middle.Count; i++)
                    {
                        y = (float)(y0 + y_inch - (list_middle[i].hum - min_hum_graph) * y_inch / (max_hum_graph - min_hum_graph));
                        gh.DrawLine(pen_data_blue, hum_prev_x, hum_prev_y, x0 + i * step, y);
                        hum_prev_x = x0 + i * step;
                        hum_prev_y = y;
                    }
                }

                // Draw the marked events
                for (int i = 0; i < mark_count; i++)
                {
                    // Each mark becomes a full-height green line, numbered from 1 in reading order
                    // just above the plot.
                    gh.DrawLine(pen_mark_green, mark_x[i], y0, mark_x[i], y0 + y_inch);
                    gh.DrawString((i + 1).ToString(), draw_font, br_text_black, mark_x[i] - draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix);
                }

                // The frame is drawn last, over the ends of the grid, limit and mark lines.
                gh.DrawRectangle(pen, x0, y0, x_inch, y_inch);

                // Save the graph to the memory stream
                stream_pic.Seek(0, SeekOrigin.Begin);
                // The stream is rewound and truncated before saving, so a previous larger image
                // leaves no trailing bytes.
                stream_pic.SetLength(0);
                // Stored as PNG, matching the picture type given to the workbook in save.
                temp_graph.Save(stream_pic, System.Drawing.Imaging.ImageFormat.Png);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the chart on the picture box at every repaint. pictureBox_graph.Refresh in
        /// update_param_graph and save triggers it. Sizes come from the control: with the
        /// designer's 614×373 box the plot starts at (61.4, 37.3) and spans 491.2×298.4.
        /// </summary>
        private void pictureBox_graph_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Smaller fonts than in creat_graph, because the control is about half the
                // bitmap's size; they also serve as the 8 pixel layout unit.
                int draw_font_size_fix = 8;
                int scale_font_size = 10;

                // Drawing goes to the event's Graphics; nothing is cached between repaints, so
                // each repaint recomputes every position.
                Graphics gh = e.Graphics;

                Pen pen = new Pen(System.Drawing.Color.Black, 1);
                Pen pen_data_blue = new Pen(System.Drawing.Color.Blue, 1);
                Pen pen_data_red = new Pen(System.Drawing.Color.Red, 1);
                Pen pen_light_dash = new Pen(System.Drawing.Color.LightGray, 1);
                pen_light_dash.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_light_dash.DashPattern = new float[] { 5, 5 };

                Brush br_text_black = new SolidBrush(System.Drawing.Color.Black);
                Font draw_font = new Font("Arial", draw_font_size_fix);

                Pen pen_mark_green = new Pen(System.Drawing.Color.DarkGreen, 1);

                Pen pen_up_line_red = new Pen(System.Drawing.Color.Red, 2);
                pen_up_line_red.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_up_line_red.DashPattern = new float[] { 5, 5 };
                Pen pen_down_line_blue = new Pen(System.Drawing.Color.Blue, 2);
                pen_down_line_blue.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_down_line_blue.DashPattern = new float[] { 5, 5 };
                if (hum_flag == 1)
                {
                    pen_down_line_blue.Color = System.Drawing.Color.Red;
                }

                Font scale_font = new Font("Arial", scale_font_size);

                float height_rate = 10;
                float m0 = 8 * height_rate / 10;

                // Same proportions as creat_graph: a 10% margin on the left and top and an 80%
                // plot area, taken from the control's current size.
                float x0 = pictureBox_graph.Width / height_rate, y0 = pictureBox_graph.Height / height_rate;
                float x_inch = pictureBox_graph.Width * m0 / height_rate, y_inch = pictureBox_graph.Height * m0 / height_rate;

                // Here the frame is drawn first, before the grid.
                gh.DrawRectangle(pen, x0, y0, x_inch, y_inch);

                // Draw background grid lines
                for (int i = 1; i < 10; i++)
                {
                    // Same ten-by-twenty grid as the bitmap, in the control's pixels.
                    gh.DrawLine(pen_light_dash, x0 + i * x_inch / 10, y0, x0 + i * x_inch / 10, y0 + y_inch);
                }
                for (int i = 1; i < 20; i++)
                {
                    gh.DrawLine(pen_light_dash, x0, y0 + i * y_inch / 20, x0 + x_inch, y0 + i * y_inch / 20);
                }

                // Placed five font units left of the plot and four above it.
                gh.DrawString("[" + new_all.temp_unit_c_f + "]", scale_font, br_text_black, x0 - 5 * draw_font_size_fix, y0 - 4 * draw_font_size_fix);

                // Draw Y-axis labels and X-axis labels
                for (int i = 0; i < 11; i++)
                {
                    // Before any file is loaded the scale fields are 0, so every y label reads 0
                    // and the time labels show the default DateTime value.
                    if (hum_flag == 1)
                    {
                        // Labels are raised by four fifths of the font size; the integer product 8
                        // × 4 / 5 gives 6 pixels.
                        gh.DrawString((max_temp_graph - interval_graph * i).ToString(), draw_font, br_text_black, x0 - 8 * draw_font_size_fix, y0 + i * y_inch / 10 - draw_font_size_fix * 4 / 5);
                        gh.DrawString((max_hum_graph - interval_hum_graph * i).ToString(), draw_font, br_text_black, x0 - 4 * draw_font_size_fix, y0 + i * y_inch / 10 - draw_font_size_fix * 4 / 5);
                    }
                    else
                    {
                        gh.DrawString((max_temp_graph - interval_graph * i).ToString(), draw_font, br_text_black, x0 - 4 * draw_font_size_fix, y0 + i * y_inch / 10 - draw_font_size_fix * 4 / 5);
                    }
                }

                // Eleven time labels, each a date line and a time line, placed one and three font
                // units below the plot.
                for (int i = 0; i < 11; i++)
                {
                    gh.DrawString(date1_graph.AddTicks(date1_date2_ticks * i).ToString("yy/MM/dd"), draw_font, br_text_black, x0 + i * x_inch / 10 - 3 * draw_font_size_fix, y0 + y_inch + draw_font_size_fix);
                    gh.DrawString(date1_graph.AddTicks(date1_date2_ticks * i).ToString("HH:mm:ss"), draw_font, br_text_black, x0 + i * x_inch / 10 - 3 * draw_font_size_fix, y0 + y_inch + 3 * draw_font_size_fix);
                }

                float[] mark_x = new float[8];
                int mark_count = 0;
                // Same spacing rule as creat_graph, scaled to the control's plot width: 5 readings
                // give 491.2 / 4 = 122.8 pixels.
                float step = list_middle.Count > 1 ? x_inch / (list_middle.Count - 1) : x_inch / list_middle.Count;

                float hum_prev_x = 0, hum_prev_y = 0;
                float prev_x = x0;
                // Before a drop list_middle is empty, so this index throws and the catch ends the
                // repaint after the frame, grid and labels. After a drop it holds the whole file;
                // after a picker change it holds the selected range.
                float prev_y = (float)(y0 + y_inch - (list_middle[0].temp - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));

                // Legend pens for the alarm limits
                Pen pen_legend_high = new Pen(System.Drawing.Color.Red, 2);
                // Legend samples use a shorter dash than the limit lines, so a sample does not
                // look like part of the plot.
                pen_legend_high.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_legend_high.DashPattern = new float[] { 2, 2 };
                Brush br_legend_high = new SolidBrush(System.Drawing.Color.Red);
                Pen pen_legend_low = new Pen(System.Drawing.Color.Blue, 2);
                pen_legend_low.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen_legend_low.DashPattern = new float[] { 2, 2 };
                Brush br_legend_low = new SolidBrush(System.Drawing.Color.Blue);
                if (hum_flag == 1)
                {
                    pen_legend_low.Color = System.Drawing.Color.Red;
                    br_legend_low = new SolidBrush(System.Drawing.Color.Red);
                }

                float y;

                // Temperature limits and their legend. The legend's height depends on hum_flag as
                // in creat_graph, with 8 pixel units.
                if (new_all.th_temp_alarm_str == "Yes")
                {
                    y = (float)(y0 + y_inch - (new_all.th_temp_alarm_rang_high - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                    gh.DrawLine(pen_up_line_red, x0, y, x0 + x_inch, y);
                    y = (float)(y0 + y_inch - (new_all.th_temp_alarm_rang_low - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                    gh.DrawLine(pen_down_line_blue, x0, y, x0 + x_inch, y);

                    // Humidity loggers place the temperature legend one line higher, leaving the
                    // lower line to the humidity legend.
                    if (hum_flag == 1)
                    {
                        gh.DrawLine(pen_legend_high, x0 + x_inch - 14 * draw_font_size_fix, y0 - 2 * draw_font_size_fix - 3 * draw_font_size_fix / 2, x0 + x_inch - 17 * draw_font_size_fix, y0 - 2 * draw_font_size_fix - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_temp_alarm_rang_high.ToString("0.0") + new_all.temp_unit_c_f + "]", draw_font, br_legend_high, x0 + x_inch - 14 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 4 * draw_font_size_fix - draw_font_size_fix / 4);
                        gh.DrawLine(pen_legend_low, x0 + x_inch - 5 * draw_font_size_fix, y0 - 2 * draw_font_size_fix - 3 * draw_font_size_fix / 2, x0 + x_inch - 8 * draw_font_size_fix, y0 - 2 * draw_font_size_fix - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_temp_alarm_rang_low.ToString("0.0") + new_all.temp_unit_c_f + "]", draw_font, br_legend_low, x0 + x_inch - 5 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 4 * draw_font_size_fix - draw_font_size_fix / 4);
                    }
                    else
                    {
                        gh.DrawLine(pen_legend_high, x0 + x_inch - 14 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2, x0 + x_inch - 17 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_temp_alarm_rang_high.ToString("0.0") + new_all.temp_unit_c_f + "]", draw_font, br_legend_high, x0 + x_inch - 14 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix - draw_font_size_fix / 4);
                        gh.DrawLine(pen_legend_low, x0 + x_inch - 5 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2, x0 + x_inch - 8 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_temp_alarm_rang_low.ToString("0.0") + new_all.temp_unit_c_f + "]", draw_font, br_legend_low, x0 + x_inch - 5 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix - draw_font_size_fix / 4);
                    }
                }

                if (hum_flag == 1)
                {
                    // Same colour switch as creat_graph: from here every limit pen and legend
                    // brush is blue.
                    pen_up_line_red.Color = System.Drawing.Color.Blue;
                    pen_down_line_blue.Color = System.Drawing.Color.Blue;
                    pen_legend_high.Color = System.Drawing.Color.Blue;
                    pen_legend_low.Color = System.Drawing.Color.Blue;
                    br_legend_high = new SolidBrush(System.Drawing.Color.Blue);
                    br_legend_low = new SolidBrush(System.Drawing.Color.Blue);
                    // Unlike creat_graph, the humidity start point is set inside this block. The
                    // humidity loop below runs only under the same flag.
                    hum_prev_x = x0;
                    hum_prev_y = (float)(y0 + y_inch - (list_middle[0].hum - min_hum_graph) * y_inch / (max_hum_graph - min_hum_graph));
                    if (new_all.th_hum_alarm_str == "Yes")
                    {
                        y = (float)(y0 + y_inch - (new_all.th_hum_alarm_rang_high - min_hum_graph) * y_inch / (max_hum_graph - min_hum_graph));
                        gh.DrawLine(pen_up_line_red, x0, y, x0 + x_inch, y);
                        y = (float)(y0 + y_inch - (new_all.th_hum_alarm_rang_low - min_hum_graph) * y_inch / (max_hum_graph - min_hum_graph));
                        gh.DrawLine(pen_down_line_blue, x0, y, x0 + x_inch, y);
                        gh.DrawLine(pen_legend_high, x0 + x_inch - 14 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2, x0 + x_inch - 17 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_hum_alarm_rang_high.ToString("0.0") + "%]", draw_font, br_legend_high, x0 + x_inch - 14 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix - draw_font_size_fix / 4);
                        gh.DrawLine(pen_legend_low, x0 + x_inch - 5 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2, x0 + x_inch - 8 * draw_font_size_fix, y0 - 3 * draw_font_size_fix / 2);
                        gh.DrawString("[" + new_all.th_hum_alarm_rang_low.ToString("0.0") + "%]", draw_font, br_legend_low, x0 + x_inch - 5 * draw_font_size_fix + draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix - draw_font_size_fix / 4);
                    }
                }

                // Draw the temperature line
                for (int i = 0; i < list_middle.Count; i++)
                {
                    // Same mapping as creat_graph; with min 0 and max 40 a reading of 20 lands
                    // halfway down the control's plot.
                    y = (float)(y0 + y_inch - (list_middle[i].temp - min_temp_graph) * y_inch / (max_temp_graph - min_temp_graph));
                    if (list_middle[i].marked != "" && mark_count < 8)
                    {
                        mark_x[mark_count] = x0 + i * step;
                        mark_count++;
                    }
                    // Red for temperature when humidity is also drawn, blue otherwise.
                    gh.DrawLine(hum_flag == 1 ? pen_data_red : pen_data_blue, prev_x, prev_y, x0 + i * step, y);
                    prev_x = x0 + i * step;
                    prev_y = y;
                }

                // Draw the humidity line if applicable
                if (hum_flag == 1)
                {
                    // The humidity curve is drawn after the temperature curve, so it lies on top
                    // where the two cross.
                    for (int i = 0; i < list_middle.Count; i++)
                    {
                        y = (float)(y0 + y_inch - (list_middle[i].hum - min_hum_graph) * y_inch / (max_hum_graph - min_hum_graph));
                        gh.DrawLine(pen_data_blue, hum_prev_x, hum_prev_y, x0 + i * step, y);
                        hum_prev_x = x0 + i * step;
                        hum_prev_y = y;
                    }
                }

                // Draw the marked events
                for (int i = 0; i < mark_count; i++)
                {
                    // Marks are drawn last so the green lines lie over both curves; each number is
                    // centred on its line.
                    gh.DrawLine(pen_mark_green, mark_x[i], y0, mark_x[i], y0 + y_inch);
                    gh.DrawString((i + 1).ToString(), draw_font, br_text_black, mark_x[i] - draw_font_size_fix / 2, y0 - 2 * draw_font_size_fix);
                }
            }
            catch
            {
            }
        }
    }
}
