/*
 * Holds one shared ApplicationSettingsBase object whose typed properties each read and write a
 * named entry through the base indexer. Each entry has a default, given as text in an attribute
 * and converted to the property's type when nothing is stored yet. All entries are user scoped, so
 * they can change at run time and are kept per user once Save runs. Save first writes every
 * property back onto itself and only then lets the base class persist them. The entries cover
 * chart layout and indicator choices, the places and last inputs of several forms, and
 * update-check and usage bookkeeping.
 */
namespace FenbeVex.Properties
{
    /// <summary>
    /// The add-in's user settings: window places and the last inputs of each form, update check
    /// and usage counts.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Built once when the class is first used and marked synchronized, so access to its values
        /// through this shared object is locked. Every caller that goes through Default sees the
        /// same values and the same unsaved changes.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// A value set through this object stays in memory only, and reaches storage when Save is
        /// called.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono saves a setting that was never set as empty, so each one is set first.
        /// </summary>
        public override void Save()
        {
            // Properties lists every setting the class declares, so a property added below is
            // covered without changing this loop.
            foreach (global::System.Configuration.SettingsProperty property in this.Properties)
            {
                // The read returns the stored value or, when there is none, the attribute default
                // converted to the property type, and the write records it as a set value. Each
                // write also raises the base class's SettingChanging and PropertyChanged events,
                // so handlers attached to them run once per setting on every Save.
                this[property.Name] = this[property.Name];
            }
            // Runs only after the loop, so the saved file gets a value for every setting, defaults
            // included.
            base.Save();
        }

        /// <summary>
        /// ChartTop, ChartLeft, ChartHeight and ChartWidth keep the chart window's place and size
        /// as ints. The default text, here "100", is converted using the property's declared type,
        /// so the getter's unboxing finds an int even before anything is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int ChartTop
        {
            // Unboxing with (int) throws InvalidCastException if the stored object is not an int.
            // The setter stores whatever int it is given.
            get { return ((int)(this["ChartTop"])); }
            set { this["ChartTop"] = value; }
        }

        /// <summary>
        /// Has the same default of 100 as ChartTop, so a window with no stored place starts at the
        /// same offset on both axes.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int ChartLeft
        {
            get { return ((int)(this["ChartLeft"])); }
            set { this["ChartLeft"] = value; }
        }

        /// <summary>
        /// The size is kept in entries separate from the place, so moving the window and resizing
        /// it change different settings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("540")]
        public int ChartHeight
        {
            get { return ((int)(this["ChartHeight"])); }
            set { this["ChartHeight"] = value; }
        }

        /// <summary>
        /// Any int is accepted. Nothing in this class checks that a width is positive or fits the
        /// screen.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("760")]
        public int ChartWidth
        {
            get { return ((int)(this["ChartWidth"])); }
            set { this["ChartWidth"] = value; }
        }

        /// <summary>
        /// Holds a data source name as plain text. Nothing here checks it against the sources a
        /// DataManager reports.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yahoo Price Data")]
        public string ChartDataSource
        {
            get { return ((string)(this["ChartDataSource"])); }
            set { this["ChartDataSource"] = value; }
        }

        /// <summary>
        /// Kept apart from ChartDataSource, so the two names are saved and restored independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ChartAdditionalDataSource
        {
            get { return ((string)(this["ChartAdditionalDataSource"])); }
            set { this["ChartAdditionalDataSource"] = value; }
        }

        /// <summary>
        /// The Open, High, Low, Close and Volume entries name the columns the chart takes from its
        /// source. Each default is the column name itself, and a changed name is kept across
        /// restarts only after Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Open")]
        public string ChartOpenColumn
        {
            get { return ((string)(this["ChartOpenColumn"])); }
            set { this["ChartOpenColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("High")]
        public string ChartHighColumn
        {
            get { return ((string)(this["ChartHighColumn"])); }
            set { this["ChartHighColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Low")]
        public string ChartLowColumn
        {
            get { return ((string)(this["ChartLowColumn"])); }
            set { this["ChartLowColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Close")]
        public string ChartCloseColumn
        {
            get { return ((string)(this["ChartCloseColumn"])); }
            set { this["ChartCloseColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Volume")]
        public string ChartVolumeColumn
        {
            get { return ((string)(this["ChartVolumeColumn"])); }
            set { this["ChartVolumeColumn"] = value; }
        }

        /// <summary>
        /// Another column name, kept as its own entry next to the five above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ChartAdditionalColumn
        {
            get { return ((string)(this["ChartAdditionalColumn"])); }
            set { this["ChartAdditionalColumn"] = value; }
        }

        /// <summary>
        /// All tickers are kept in one string. Any splitting into separate symbols happens where
        /// the value is read, not here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ChartTickers
        {
            get { return ((string)(this["ChartTickers"])); }
            set { this["ChartTickers"] = value; }
        }

        /// <summary>
        /// ChartUpperType and ChartUpperOverlay are ints that default to 0. This class attaches no
        /// meaning or range to them, so any limits are set wherever they are used.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ChartUpperType
        {
            get { return ((int)(this["ChartUpperType"])); }
            set { this["ChartUpperType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ChartUpperOverlay
        {
            get { return ((int)(this["ChartUpperOverlay"])); }
            set { this["ChartUpperOverlay"] = value; }
        }

        /// <summary>
        /// Value1 and Value2 are strings even though their defaults, "20" and "2", look numeric.
        /// The text is saved as typed, and any parsing, including its failure on bad input, happens
        /// in the caller.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string ChartUpperValue1
        {
            get { return ((string)(this["ChartUpperValue1"])); }
            set { this["ChartUpperValue1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string ChartUpperValue2
        {
            get { return ((string)(this["ChartUpperValue2"])); }
            set { this["ChartUpperValue2"] = value; }
        }

        /// <summary>
        /// ChartUpperMA1 to ChartUpperMA3 are switches, each paired with a periods string. The
        /// default "False" converts to false, so all three start off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartUpperMA1
        {
            get { return ((bool)(this["ChartUpperMA1"])); }
            set { this["ChartUpperMA1"] = value; }
        }

        /// <summary>
        /// The three periods default to "20", "50" and "200" and are stored as text, so a blank or
        /// non-numeric entry survives a save unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string ChartUpperMA1periods
        {
            get { return ((string)(this["ChartUpperMA1periods"])); }
            set { this["ChartUpperMA1periods"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartUpperMA2
        {
            get { return ((bool)(this["ChartUpperMA2"])); }
            set { this["ChartUpperMA2"] = value; }
        }

        /// <summary>
        /// A switch and its periods are separate entries, so either can change without touching the
        /// other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string ChartUpperMA2periods
        {
            get { return ((string)(this["ChartUpperMA2periods"])); }
            set { this["ChartUpperMA2periods"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartUpperMA3
        {
            get { return ((bool)(this["ChartUpperMA3"])); }
            set { this["ChartUpperMA3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public string ChartUpperMA3periods
        {
            get { return ((string)(this["ChartUpperMA3periods"])); }
            set { this["ChartUpperMA3periods"] = value; }
        }

        /// <summary>
        /// Two flags for the upper area, both off by default. The lower area below has its own log
        /// flag but no percentages flag.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartUpperShowPercentages
        {
            get { return ((bool)(this["ChartUpperShowPercentages"])); }
            set { this["ChartUpperShowPercentages"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartUpperLog
        {
            get { return ((bool)(this["ChartUpperLog"])); }
            set { this["ChartUpperLog"] = value; }
        }

        /// <summary>
        /// The lower area repeats the upper area's type, overlay, value and switch entries with the
        /// same defaults, and adds ChartLowerPeriods, a text count that defaults to "14".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ChartLowerType
        {
            get { return ((int)(this["ChartLowerType"])); }
            set { this["ChartLowerType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("14")]
        public string ChartLowerPeriods
        {
            get { return ((string)(this["ChartLowerPeriods"])); }
            set { this["ChartLowerPeriods"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ChartLowerOverlay
        {
            get { return ((int)(this["ChartLowerOverlay"])); }
            set { this["ChartLowerOverlay"] = value; }
        }

        /// <summary>
        /// Same defaults as the upper values, "20" and "2", but saved under separate names, so each
        /// area keeps its own numbers.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string ChartLowerValue1
        {
            get { return ((string)(this["ChartLowerValue1"])); }
            set { this["ChartLowerValue1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string ChartLowerValue2
        {
            get { return ((string)(this["ChartLowerValue2"])); }
            set { this["ChartLowerValue2"] = value; }
        }

        /// <summary>
        /// ChartLowerMA1 to ChartLowerMA3 mirror the upper switches and their periods, with
        /// defaults of false and "20", "50" and "200".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartLowerMA1
        {
            get { return ((bool)(this["ChartLowerMA1"])); }
            set { this["ChartLowerMA1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string ChartLowerMA1periods
        {
            get { return ((string)(this["ChartLowerMA1periods"])); }
            set { this["ChartLowerMA1periods"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartLowerMA2
        {
            get { return ((bool)(this["ChartLowerMA2"])); }
            set { this["ChartLowerMA2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string ChartLowerMA2periods
        {
            get { return ((string)(this["ChartLowerMA2periods"])); }
            set { this["ChartLowerMA2periods"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartLowerMA3
        {
            get { return ((bool)(this["ChartLowerMA3"])); }
            set { this["ChartLowerMA3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public string ChartLowerMA3periods
        {
            get { return ((string)(this["ChartLowerMA3periods"])); }
            set { this["ChartLowerMA3periods"] = value; }
        }

        /// <summary>
        /// Off by default, like ChartUpperLog, and set independently of it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartLowerLog
        {
            get { return ((bool)(this["ChartLowerLog"])); }
            set { this["ChartLowerLog"] = value; }
        }

        /// <summary>
        /// DataLoaderFormTop and DataLoaderFormLeft keep only a place, with no size, and both start
        /// at 100.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int DataLoaderFormTop
        {
            get { return ((int)(this["DataLoaderFormTop"])); }
            set { this["DataLoaderFormTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int DataLoaderFormLeft
        {
            get { return ((int)(this["DataLoaderFormLeft"])); }
            set { this["DataLoaderFormLeft"] = value; }
        }

        /// <summary>
        /// Top, Left and Height are kept for this form but not its width, so only its height is
        /// restored between sessions. The height defaults to 446.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int DataManagerFormTop
        {
            get { return ((int)(this["DataManagerFormTop"])); }
            set { this["DataManagerFormTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int DataManagerFormLeft
        {
            get { return ((int)(this["DataManagerFormLeft"])); }
            set { this["DataManagerFormLeft"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("446")]
        public int DataManagerFormHeight
        {
            get { return ((int)(this["DataManagerFormHeight"])); }
            set { this["DataManagerFormHeight"] = value; }
        }

        /// <summary>
        /// Kept with the place is the last selected index, an int that starts at 0. An index past
        /// the end of the list it selects from is not caught here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int DataQueryFormTop
        {
            get { return ((int)(this["DataQueryFormTop"])); }
            set { this["DataQueryFormTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int DataQueryFormLeft
        {
            get { return ((int)(this["DataQueryFormLeft"])); }
            set { this["DataQueryFormLeft"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DataQueryFormSelectedIndex
        {
            get { return ((int)(this["DataQueryFormSelectedIndex"])); }
            set { this["DataQueryFormSelectedIndex"] = value; }
        }

        /// <summary>
        /// Entries ending in Quick and entries ending in Advanced keep the last inputs of two
        /// separate query views, so fields such as tickers or dates have one entry for each view.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yahoo Price Data")]
        public string DataQueryFormDataSourceQuick
        {
            get { return ((string)(this["DataQueryFormDataSourceQuick"])); }
            set { this["DataQueryFormDataSourceQuick"] = value; }
        }

        /// <summary>
        /// Column choices, tickers, dates and the row limit are all saved as text. An unparsable
        /// date or count is stored as entered, and any check happens when it is read back.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormSelectedColumnsQuick
        {
            get { return ((string)(this["DataQueryFormSelectedColumnsQuick"])); }
            set { this["DataQueryFormSelectedColumnsQuick"] = value; }
        }

        /// <summary>
        /// Headers default to on and descending order to off. The Advanced entries repeat the same
        /// pair of defaults under their own names.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DataQueryFormHeadersQuick
        {
            get { return ((bool)(this["DataQueryFormHeadersQuick"])); }
            set { this["DataQueryFormHeadersQuick"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormTickersQuick
        {
            get { return ((string)(this["DataQueryFormTickersQuick"])); }
            set { this["DataQueryFormTickersQuick"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormStartDateQuick
        {
            get { return ((string)(this["DataQueryFormStartDateQuick"])); }
            set { this["DataQueryFormStartDateQuick"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormEndDateQuick
        {
            get { return ((string)(this["DataQueryFormEndDateQuick"])); }
            set { this["DataQueryFormEndDateQuick"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormMaxRowsQuick
        {
            get { return ((string)(this["DataQueryFormMaxRowsQuick"])); }
            set { this["DataQueryFormMaxRowsQuick"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataQueryFormDescendingQuick
        {
            get { return ((bool)(this["DataQueryFormDescendingQuick"])); }
            set { this["DataQueryFormDescendingQuick"] = value; }
        }

        /// <summary>
        /// Writing into an existing sheet is on by default, with the anchor cell saved as text. The
        /// Advanced view has its own pair of entries.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DataQueryFormExistingSheetQuick
        {
            get { return ((bool)(this["DataQueryFormExistingSheetQuick"])); }
            set { this["DataQueryFormExistingSheetQuick"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormAnchorCellQuick
        {
            get { return ((string)(this["DataQueryFormAnchorCellQuick"])); }
            set { this["DataQueryFormAnchorCellQuick"] = value; }
        }

        /// <summary>
        /// The Advanced view keeps its own source choice, separate from
        /// DataQueryFormDataSourceQuick, and holds its list of selected sources in one string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormDataSourceAdvanced
        {
            get { return ((string)(this["DataQueryFormDataSourceAdvanced"])); }
            set { this["DataQueryFormDataSourceAdvanced"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormSelectedSources
        {
            get { return ((string)(this["DataQueryFormSelectedSources"])); }
            set { this["DataQueryFormSelectedSources"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormSelectedColumnsAdvanced
        {
            get { return ((string)(this["DataQueryFormSelectedColumnsAdvanced"])); }
            set { this["DataQueryFormSelectedColumnsAdvanced"] = value; }
        }

        /// <summary>
        /// One string holds the recent entries. How several of them share it is left to the code
        /// that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormRecentAdvanced
        {
            get { return ((string)(this["DataQueryFormRecentAdvanced"])); }
            set { this["DataQueryFormRecentAdvanced"] = value; }
        }

        /// <summary>
        /// The query type is kept by name and defaults to "TimeSeries". A stored name that the
        /// reader does not recognise is still returned unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TimeSeries")]
        public string DataQueryFormQueryType
        {
            get { return ((string)(this["DataQueryFormQueryType"])); }
            set { this["DataQueryFormQueryType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormTickersAdvanced
        {
            get { return ((string)(this["DataQueryFormTickersAdvanced"])); }
            set { this["DataQueryFormTickersAdvanced"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormStartDateAdvanced
        {
            get { return ((string)(this["DataQueryFormStartDateAdvanced"])); }
            set { this["DataQueryFormStartDateAdvanced"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormEndDateAdvanced
        {
            get { return ((string)(this["DataQueryFormEndDateAdvanced"])); }
            set { this["DataQueryFormEndDateAdvanced"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormMaxRowsAdvanced
        {
            get { return ((string)(this["DataQueryFormMaxRowsAdvanced"])); }
            set { this["DataQueryFormMaxRowsAdvanced"] = value; }
        }

        /// <summary>
        /// Both the date range and the SpecificDates text are saved whatever this switch says, so
        /// changing it loses neither one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataQueryFormUseSpecificDates
        {
            get { return ((bool)(this["DataQueryFormUseSpecificDates"])); }
            set { this["DataQueryFormUseSpecificDates"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormSpecificDates
        {
            get { return ((string)(this["DataQueryFormSpecificDates"])); }
            set { this["DataQueryFormSpecificDates"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataQueryFormDescendingAdvanced
        {
            get { return ((bool)(this["DataQueryFormDescendingAdvanced"])); }
            set { this["DataQueryFormDescendingAdvanced"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DataQueryFormExistingSheetAdvanced
        {
            get { return ((bool)(this["DataQueryFormExistingSheetAdvanced"])); }
            set { this["DataQueryFormExistingSheetAdvanced"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormAnchorCellAdvanced
        {
            get { return ((string)(this["DataQueryFormAnchorCellAdvanced"])); }
            set { this["DataQueryFormAnchorCellAdvanced"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DataQueryFormHeadersAdvanced
        {
            get { return ((bool)(this["DataQueryFormHeadersAdvanced"])); }
            set { this["DataQueryFormHeadersAdvanced"] = value; }
        }

        /// <summary>
        /// An extra column name with three switches, all off by default. The switches are separate
        /// bools, so more than one can be on at once.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataQueryFormAdditionalColumn
        {
            get { return ((string)(this["DataQueryFormAdditionalColumn"])); }
            set { this["DataQueryFormAdditionalColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataQueryFormAdditionalReturn
        {
            get { return ((bool)(this["DataQueryFormAdditionalReturn"])); }
            set { this["DataQueryFormAdditionalReturn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataQueryFormAdditionalLogReturn
        {
            get { return ((bool)(this["DataQueryFormAdditionalLogReturn"])); }
            set { this["DataQueryFormAdditionalLogReturn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataQueryFormAdditionalChange
        {
            get { return ((bool)(this["DataQueryFormAdditionalChange"])); }
            set { this["DataQueryFormAdditionalChange"] = value; }
        }

        /// <summary>
        /// PortfolioDoctorForm keeps its place and size, defaulting to 100 and 100, 562 high and
        /// 675 wide.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int PortfolioDoctorFormTop
        {
            get { return ((int)(this["PortfolioDoctorFormTop"])); }
            set { this["PortfolioDoctorFormTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int PortfolioDoctorFormLeft
        {
            get { return ((int)(this["PortfolioDoctorFormLeft"])); }
            set { this["PortfolioDoctorFormLeft"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("562")]
        public int PortfolioDoctorFormHeight
        {
            get { return ((int)(this["PortfolioDoctorFormHeight"])); }
            set { this["PortfolioDoctorFormHeight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("675")]
        public int PortfolioDoctorFormWidth
        {
            get { return ((int)(this["PortfolioDoctorFormWidth"])); }
            set { this["PortfolioDoctorFormWidth"] = value; }
        }

        /// <summary>
        /// Range, start date, end date and snapshot are kept as text and not parsed here, unlike
        /// LastUpdateCheck below, which is typed as DateTime.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PortfolioDoctorRange
        {
            get { return ((string)(this["PortfolioDoctorRange"])); }
            set { this["PortfolioDoctorRange"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PortfolioDoctorStartDate
        {
            get { return ((string)(this["PortfolioDoctorStartDate"])); }
            set { this["PortfolioDoctorStartDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PortfolioDoctorEndDate
        {
            get { return ((string)(this["PortfolioDoctorEndDate"])); }
            set { this["PortfolioDoctorEndDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PortfolioDoctorSnapshot
        {
            get { return ((string)(this["PortfolioDoctorSnapshot"])); }
            set { this["PortfolioDoctorSnapshot"] = value; }
        }

        /// <summary>
        /// The metric is kept by name and defaults to "Profit", and a name the reader does not know
        /// is returned as stored. GrossMetric is a separate text entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Profit")]
        public string PortfolioDoctorPerformanceMetric
        {
            get { return ((string)(this["PortfolioDoctorPerformanceMetric"])); }
            set { this["PortfolioDoctorPerformanceMetric"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PortfolioDoctorGrossMetric
        {
            get { return ((string)(this["PortfolioDoctorGrossMetric"])); }
            set { this["PortfolioDoctorGrossMetric"] = value; }
        }

        /// <summary>
        /// The default text is converted to a DateTime when first read, so the getter's cast gets a
        /// DateTime even before anything is saved. The default is a fixed early date, so comparing
        /// it with the current time shows it as long past.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime LastUpdateCheck
        {
            get { return ((global::System.DateTime)(this["LastUpdateCheck"])); }
            set { this["LastUpdateCheck"] = value; }
        }

        /// <summary>
        /// Same type and default as LastUpdateCheck but a separate entry, so the two times change
        /// independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime UsageLastPhoneHome
        {
            get { return ((global::System.DateTime)(this["UsageLastPhoneHome"])); }
            set { this["UsageLastPhoneHome"] = value; }
        }

        /// <summary>
        /// Five counters, each starting at 0. Because they are ints, a counter tops out at
        /// int.MaxValue, and going past it wraps or throws depending on the checked context of the
        /// code that increments it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UsageLaunches
        {
            get { return ((int)(this["UsageLaunches"])); }
            set { this["UsageLaunches"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UsageFirstLaunches
        {
            get { return ((int)(this["UsageFirstLaunches"])); }
            set { this["UsageFirstLaunches"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UsageQueries
        {
            get { return ((int)(this["UsageQueries"])); }
            set { this["UsageQueries"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UsageChartViews
        {
            get { return ((int)(this["UsageChartViews"])); }
            set { this["UsageChartViews"] = value; }
        }

        /// <summary>
        /// Each counter is its own entry, so raising one and calling Save writes the others with
        /// their current values unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UsageDownloads
        {
            get { return ((int)(this["UsageDownloads"])); }
            set { this["UsageDownloads"] = value; }
        }
    }
}
