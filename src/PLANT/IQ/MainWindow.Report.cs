/*
 * Turns one plant record from the loaded XML data into a report and saves it as an RTF or PDF
 * file, and also animates a small refresh icon while clearing and reloading the home view. The
 * report click handler reads the plant chosen in PlantReportPlantCombo and finds its element in
 * PLANTIQXDoc by InternalID. It appends the plant's fields, ratings, dates, events and height
 * entries to one text buffer, then wraps that text in a MigraDoc document and hands it to the
 * renderer picked in FormatComboBox. The file is written only after the user confirms a save
 * dialog that opens in the folder named by InstallBaseDirectoryTextBox. Afterwards the current
 * directory is set back to CurrentApplicationPath.
 */
using Microsoft.Win32;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using MigraDoc.RtfRendering;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Controls.DataVisualization.Charting;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Builds and saves the report for the selected plant. Nothing happens until a plant is
        /// selected, and no file is written unless the format text matches exactly and the user
        /// confirms the dialog.
        /// </summary>
        private void ReportSaveButton_Click(object sender, RoutedEventArgs e)
        {

            // SelectedIndex is -1 when nothing is selected, so the click does nothing in that
            // case.
            if (this.PlantReportPlantCombo.SelectedIndex != -1)
            {

                // Each combo entry is a ListBoxItem: its Tag is matched against the plant's
                // InternalID, and its Content is printed in the report heading.
                ListBoxItem selectedPlant = (ListBoxItem)this.PlantReportPlantCombo.SelectedItem;

                // Descendants searches at every depth, so any "plant" element under Data/Plants
                // with a matching InternalID is found. The IDs are compared as plain strings, so
                // the match is exact and case-sensitive.
                IEnumerable<XElement> plants =
                    from el in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where el.Element("InternalID").Value.ToString() == selectedPlant.Tag.ToString()
                    select el;

                // Each matching element gets its own document and its own save dialog, so an ID
                // shared by two records prompts twice. With no match the loop body never runs and
                // nothing is saved.
                foreach (XElement el in plants)
                {
                    // Step 1: create the document
                    Document mydoc = new Document();

                    // The report uses a single section: a heading paragraph, followed by one body
                    // paragraph that holds all the remaining text.
                    Section mysection = mydoc.AddSection();

                    // Add a paragraph with some text.
                    Paragraph para1 = mysection.AddParagraph();
                    // The heading uses the combo's display text rather than a value from the XML,
                    // so it shows exactly what the user picked.
                    para1.AddFormattedText("PLANT.IQ REPORT\r\n" + "\r\n" + "For Plant: " + selectedPlant.Content.ToString() + "\r\n");

                    // Step 2: create the content of the document
                    Paragraph para2 = mysection.AddParagraph();
                    // All body text goes into this one buffer and is added to para2 only at the
                    // end. Line breaks are literal CRLF pairs inside a single paragraph, not
                    // separate MigraDoc paragraphs.
                    StringBuilder FullReportText = new StringBuilder();

                    // The body opens with a blank line, so there is a gap after the last line of
                    // the heading.
                    FullReportText.Append("\r\nPlant Info:\r\n");
                    FullReportText.Append("\r\n");

                    // Each field below is printed as "Label: value" with the raw element text.
                    // These lines expect the plant element to carry every one of these children.
                    FullReportText.Append("Description: " + el.Element("Description").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("Breeder: " + el.Element("Breeder").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("AdvertisedHeight: " + el.Element("AdvertisedHeight").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("AdvertisedFloweringTime: " + el.Element("AdvertisedFloweringTime").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("IndicaSativa: " + el.Element("IndicaSativa").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("Quantity: " + el.Element("Quantity").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("Female: " + el.Element("Female").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("Feminized: " + el.Element("Feminized").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("AutoFlower: " + el.Element("AutoFlower").Value.ToString());
                    FullReportText.Append("\r\n");


                    FullReportText.Append("ActualHeight: " + el.Element("ActualHeight").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("WetWeight: " + el.Element("WetWeight").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("DryWeight: " + el.Element("DryWeight").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("TrimWeight: " + el.Element("TrimWeight").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("HashWeight: " + el.Element("HashWeight").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("PhenoType: " + el.Element("PhenoType").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("TotalHours: " + el.Element("TotalHours").Value.ToString());
                    FullReportText.Append("\r\n");

                    FullReportText.Append("Male: " + el.Element("Male").Value.ToString());
                    FullReportText.Append("\r\n");                    

                    FullReportText.Append("InRoomVisibleID: " + el.Element("InRoomVisibleID").Value.ToString());
                    FullReportText.Append("\r\n");

                    // The parent IDs are read as text. An empty string means the record has no
                    // mother or father entry.
                    string MPID = el.Element("MotherPlantID").Value.ToString();
                    string FPID = el.Element("FatherPlantID").Value.ToString();

                    // A non-empty mother ID is passed to GetDisplayNameFromInternalPlantID and its
                    // result is printed. An empty ID still prints the label, so the line count of
                    // the report stays the same.
                    if (MPID.Length > 0)
                    {
                        string MPName = GetDisplayNameFromInternalPlantID(MPID);

                        FullReportText.Append("Mother Plant: " + MPName);
                        FullReportText.Append("\r\n");
                    }
                    else
                    {
                        FullReportText.Append("Mother Plant: ");
                        FullReportText.Append("\r\n");
                    }

                    // Father handling mirrors the mother case: the name is looked up for a
                    // non-empty ID, and the bare label is printed otherwise.
                    if (FPID.Length > 0)
                    {
                        string FPName = GetDisplayNameFromInternalPlantID(FPID);

                        FullReportText.Append("Father Plant: " + FPName);
                        FullReportText.Append("\r\n");
                    }
                    else
                    {
                        FullReportText.Append("Father Plant: ");
                        FullReportText.Append("\r\n");
                    }

                    // Blank line, a heading, then another blank line: the same layout separates
                    // the Dates and Events sections below.
                    FullReportText.Append("\r\n");                    
                    FullReportText.Append("Ratings:");
                    FullReportText.Append("\r\n");
                    FullReportText.Append("\r\n");

                    // A rating line is printed only when question text plus rating text is longer
                    // than 2 characters. For example, "Taste" + "8" gives 6, so "Taste: 8" is
                    // printed. Two empty strings give 0, and "" + "10" gives 2, so both of those
                    // are skipped.
                    if ((el.Element("RatingQuestion1").Value.ToString() + el.Element("Rating1").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion1").Value.ToString() + ": " + el.Element("Rating1").Value.ToString());
                        FullReportText.Append("\r\n");
                    }

                    if ((el.Element("RatingQuestion2").Value.ToString() + el.Element("Rating2").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion2").Value.ToString() + ": " + el.Element("Rating2").Value.ToString());
                        FullReportText.Append("\r\n");
                    }

                    if ((el.Element("RatingQuestion3").Value.ToString() + el.Element("Rating3").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion3").Value.ToString() + ": " + el.Element("Rating3").Value.ToString());
                        FullReportText.Append("\r\n");
                    }

                    if ((el.Element("RatingQuestion4").Value.ToString() + el.Element("Rating4").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion4").Value.ToString() + ": " + el.Element("Rating4").Value.ToString());
                        FullReportText.Append("\r\n");
                    }

                    if ((el.Element("RatingQuestion5").Value.ToString() + el.Element("Rating5").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion5").Value.ToString() + ": " + el.Element("Rating5").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    // The same length rule is repeated for each of rating pairs 1 to 27, so unused
                    // slots leave no line in the report.
                    if ((el.Element("RatingQuestion6").Value.ToString() + el.Element("Rating6").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion6").Value.ToString() + ": " + el.Element("Rating6").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion7").Value.ToString() + el.Element("Rating7").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion7").Value.ToString() + ": " + el.Element("Rating7").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion8").Value.ToString() + el.Element("Rating8").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion8").Value.ToString() + ": " + el.Element("Rating8").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion9").Value.ToString() + el.Element("Rating9").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion9").Value.ToString() + ": " + el.Element("Rating9").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion10").Value.ToString() + el.Element("Rating10").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion10").Value.ToString() + ": " + el.Element("Rating10").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion11").Value.ToString() + el.Element("Rating11").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion11").Value.ToString() + ": " + el.Element("Rating11").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion12").Value.ToString() + el.Element("Rating12").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion12").Value.ToString() + ": " + el.Element("Rating12").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion13").Value.ToString() + el.Element("Rating13").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion13").Value.ToString() + ": " + el.Element("Rating13").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion14").Value.ToString() + el.Element("Rating14").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion14").Value.ToString() + ": " + el.Element("Rating14").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion15").Value.ToString() + el.Element("Rating15").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion15").Value.ToString() + ": " + el.Element("Rating15").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion16").Value.ToString() + el.Element("Rating16").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion16").Value.ToString() + ": " + el.Element("Rating16").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion17").Value.ToString() + el.Element("Rating17").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion17").Value.ToString() + ": " + el.Element("Rating17").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion18").Value.ToString() + el.Element("Rating18").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion18").Value.ToString() + ": " + el.Element("Rating18").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion19").Value.ToString() + el.Element("Rating19").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion19").Value.ToString() + ": " + el.Element("Rating19").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion20").Value.ToString() + el.Element("Rating20").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion20").Value.ToString() + ": " + el.Element("Rating20").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion21").Value.ToString() + el.Element("Rating21").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion21").Value.ToString() + ": " + el.Element("Rating21").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion22").Value.ToString() + el.Element("Rating22").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion22").Value.ToString() + ": " + el.Element("Rating22").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion23").Value.ToString() + el.Element("Rating23").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion23").Value.ToString() + ": " + el.Element("Rating23").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion24").Value.ToString() + el.Element("Rating24").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion24").Value.ToString() + ": " + el.Element("Rating24").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion25").Value.ToString() + el.Element("Rating25").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion25").Value.ToString() + ": " + el.Element("Rating25").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion26").Value.ToString() + el.Element("Rating26").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion26").Value.ToString() + ": " + el.Element("Rating26").Value.ToString());
                        FullReportText.Append("\r\n");
                    }
                    if ((el.Element("RatingQuestion27").Value.ToString() + el.Element("Rating27").Value.ToString()).Length > 2)
                    {
                        FullReportText.Append(el.Element("RatingQuestion27").Value.ToString() + ": " + el.Element("Rating27").Value.ToString());
                        FullReportText.Append("\r\n");
                    }

                    // These starting values never reach the report: every one is replaced below,
                    // either by the parsed date or by the fallback in the catch.
                    DateTime DGerm = DateTime.Now;
                    DateTime DVegg = DateTime.Now;
                    DateTime DCured = DateTime.Now;
                    DateTime DHarv = DateTime.Now;
                    DateTime DFlow = DateTime.Now;
                    DateTime DCloned = DateTime.Now;
                    DateTime DAcquired = DateTime.Now;
                    DateTime DSeedsStored = DateTime.Now;

                    // Convert.ToDateTime parses with the current culture. A missing element, an
                    // empty value or text that cannot be parsed all fall into the catch.
                    try
                    {
                        DGerm = Convert.ToDateTime(el.Element("GermedOn").Value.ToString());
                    }
                    catch
                    {
                        // The fallback is a fixed placeholder date built from this literal, so a
                        // plant with no recorded date still gets a Dates line instead of losing
                        // one.
                        DGerm = Convert.ToDateTime("01/01/1901 12:00:00 AM");
                    }

                    try
                    {
                        DVegg = Convert.ToDateTime(el.Element("VeggedOn").Value.ToString());
                    }
                    catch
                    {
                        DVegg = Convert.ToDateTime("01/01/1901 12:00:00 AM");
                    }

                    try
                    {
                        DCured = Convert.ToDateTime(el.Element("CuringOn").Value.ToString());
                    }
                    catch
                    {
                        DCured = Convert.ToDateTime("01/01/1901 12:00:00 AM");
                    }

                    try
                    {
                        DHarv = Convert.ToDateTime(el.Element("HarvestedOn").Value.ToString());
                    }
                    catch
                    {
                        DHarv = Convert.ToDateTime("01/01/1901 12:00:00 AM");
                    }

                    try
                    {
                        DFlow = Convert.ToDateTime(el.Element("FloweredOn").Value.ToString());
                    }
                    catch
                    {
                        DFlow = Convert.ToDateTime("01/01/1901 12:00:00 AM");
                    }

                    try
                    {
                        DCloned = Convert.ToDateTime(el.Element("DateCloned").Value.ToString());
                    }
                    catch
                    {
                        DCloned = Convert.ToDateTime("01/01/1901 12:00:00 AM");
                    }

                    try
                    {
                        DAcquired = Convert.ToDateTime(el.Element("DateAcquired").Value.ToString());
                    }
                    catch
                    {
                        DAcquired = Convert.ToDateTime("01/01/1901 12:00:00 AM");
                    }

                    try
                    {
                        DSeedsStored = Convert.ToDateTime(el.Element("SeedsStoredSince").Value.ToString());
                    }
                    catch
                    {
                        DSeedsStored = Convert.ToDateTime("01/01/1901 12:00:00 AM");
                    }

                    GetDaysSince(DFlow);
                    GetDaysSince(DSeedsStored);
                    GetDaysSince(DVegg);
                    GetDaysSince(DCured);
                    GetDaysSince(DHarv);
                    GetDaysSince(DGerm);
                    GetDaysSince(DCloned);
                    GetDaysSince(DAcquired);

                    // Dates are appended with string concatenation, which formats each DateTime
                    // with the current culture's default date and time pattern.
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Dates:");
                    FullReportText.Append("\r\n");
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Started Flowering: " + DFlow);
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Seeds Stored Since: " + DSeedsStored);
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Veg Started: " + DVegg);
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Cure Started: " + DCured);
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Harvest Started: " + DHarv);
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Germination Started: " + DGerm);
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Cloned: " + DCloned);
                    FullReportText.Append("\r\n");
                    FullReportText.Append("Acquired: " + DAcquired);
                    FullReportText.Append("\r\n");

                    FullReportText.Append("\r\n");
                    FullReportText.Append("Events:");
                    FullReportText.Append("\r\n");

                    // Each event sits in its own try block, so one bad event cannot end the loop.
                    // Text appended before the failing child stays in the report. For example, an
                    // event with a Date but no Type keeps its date and display-name lines and
                    // loses the rest.
                    foreach (XElement ev in el.Elements("Events").Elements("event"))
                    {
                        try
                        {
                            FullReportText.Append("\r\n");
                            FullReportText.Append("Event Date: " + ev.Element("Date").Value.ToString());
                            FullReportText.Append("\r\n");

                            FullReportText.Append("Event Display Name: " + ev.Element("DisplayName").Value.ToString());
                            FullReportText.Append("\r\n");

                            FullReportText.Append("Event Type: " + ev.Element("Type").Value.ToString());
                            FullReportText.Append("\r\n");

                            FullReportText.Append("Event Notes: " + ev.Element("Notes").Value.ToString());
                            FullReportText.Append("\r\n");
                        }
                        catch { }
                    }

                    // Two CRLF pairs close the events list before the height heading.
                    FullReportText.Append("\r\n");

                    FullReportText.Append("\r\n");
                    FullReportText.Append("Heigh Growth:");
                    FullReportText.Append("\r\n");

                    // As in the event loop, a HeightEvent without a Date or Height child, or with a
                    // date that does not parse, drops only the rest of that entry.
                    foreach (XElement hev in el.Elements("HeightTracking").Elements("HeightEvent"))
                    {
                        try
                        {
                            FullReportText.Append("\r\n");
                            // The height date is parsed and then printed again in the current
                            // culture's format, so stored text and report text can differ. A date
                            // that cannot be parsed throws before anything for that entry except
                            // the leading blank line is written.
                            FullReportText.Append("Height Date: " + Convert.ToDateTime(hev.Element("Date").Value.ToString()));
                            FullReportText.Append("\r\n");
                            FullReportText.Append("Height: " + hev.Element("Height").Value.ToString());
                            FullReportText.Append("\r\n");
                        }
                        catch { }
                    }

                    // The body text is added to the document only once it is complete. Rendering
                    // below uses the document as built at this point.
                    para2.AddFormattedText(FullReportText.ToString());

                    // The format is matched by exact, case-sensitive text, and only "RTF" and
                    // "PDF" are handled. Any other text builds the document but saves nothing.
                    if (this.FormatComboBox.Text == "RTF")
                    {
                        // Rendering to RTF happens in one Render call, which takes the document
                        // and the target file name directly.
                        RtfDocumentRenderer re = new RtfDocumentRenderer();

                        SaveFileDialog RTFDiag = new SaveFileDialog();
                        RTFDiag.DefaultExt = ".RTF";
                        RTFDiag.Filter = "RTF Document (.RTF)|*.RTF";
                        // The dialog opens in the folder typed into InstallBaseDirectoryTextBox.
                        RTFDiag.InitialDirectory = InstallBaseDirectoryTextBox.Text;

                        // ShowDialog returns a nullable bool that is true only when the user
                        // confirms. Cancel or close leaves no file.
                        if (RTFDiag.ShowDialog() == true)
                        {
                            // The null third argument is passed as the renderer's working
                            // directory.
                            re.Render(mydoc, RTFDiag.FileName, null);
                        }

                    }

                    // This check is separate from the RTF check. Since the text cannot equal both,
                    // at most one renderer runs per plant.
                    if (this.FormatComboBox.Text == "PDF")
                    {
                        // The PDF renderer works in steps: attach the document, lay it out with
                        // RenderDocument, then Save. Calling Save before layout would have no
                        // rendered pages to write.
                        PdfDocumentRenderer re = new PdfDocumentRenderer();

                        SaveFileDialog PDFDiag = new SaveFileDialog();
                        PDFDiag.DefaultExt = ".PDF";
                        PDFDiag.Filter = "PDF Document (.PDF)|*.PDF";
                        PDFDiag.InitialDirectory = InstallBaseDirectoryTextBox.Text;

                        if (PDFDiag.ShowDialog() == true)
                        {
                            // The renderer is given the same document object that was built above.
                            re.Document = mydoc;
                            re.RenderDocument();
                            // The file is written to the path chosen in the dialog. The ".PDF"
                            // default extension applies when the user types a name without one.
                            re.Save(PDFDiag.FileName);
                        }

                    }
                    // The save dialog can change the current directory; the data file is saved by a relative name.
                    System.Environment.CurrentDirectory = CurrentApplicationPath;
                }
            }
        }

        private void RefreshImage_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }
        /// <summary>
        /// Clicking the small refresh image spins it once and reloads the home view. The animation
        /// is started before the reload calls, which run in a fixed order: initXML, SortHomeBoxes,
        /// PlantSelectionChanged, GetDataFileLock.
        /// </summary>
        private void MiniRefreshImage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DoubleAnimation da = new DoubleAnimation();

            da.From = 0;
            da.To = 360;
            // One full turn takes 3 seconds at normal speed. With SpeedRatio 9 it plays nine times
            // faster, so each turn takes about a third of a second (3 / 9).
            da.Duration = new Duration(TimeSpan.FromSeconds(3));
            da.SpeedRatio = 9;
            
            // A new RotateTransform is created on every click and replaces the image's previous
            // one, so each click starts from 0 degrees.
            RotateTransform rt = new RotateTransform();
            MiniRefreshImage.RenderTransform = rt;
            // The rotation pivots on point (12, 12) in the image's own coordinates, not on its
            // top-left corner.
            rt.CenterX = 12;
            rt.CenterY = 12;

            // The animation is attached to the transform's Angle property, not to the image
            // itself, so only the render angle changes and layout is not affected.
            rt.BeginAnimation(RotateTransform.AngleProperty, da);

            // These four home boxes are emptied before the reload calls run, so old text is not
            // shown while the data is refreshed.
            HOMEFloweringTextBox.Text = null;
            HOMEharvestTextBox.Text = null;
            HOMEnutrientReservoirTextBox.Text = null;
            HOMEPlantsTextBlock.Text = null;

            // Order matters here: the XML is reloaded first, then the home boxes are sorted, then
            // the plant-selection handler runs, and the data-file lock is taken last.
            initXML();
            SortHomeBoxes();            
            PlantSelectionChanged();
            GetDataFileLock();
        }
    }
}
