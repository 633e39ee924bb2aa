/*
 * Keeps one shared instance of each option list that the program's forms use to fill combo boxes
 * and list controls, pairing a display string with an internal value. Each list type supplies its
 * entries in Init. Entries come from a database table through a table adapter, from a fixed table,
 * from localized resource strings, or from a native call. SpecialList<T> runs Init only on the
 * first read of List and caches the result. Create registers every instance made by the static
 * field initializers in m_allLists, so ClearAll can drop all caches at once and the next read
 * rebuilds each list. The service-type helpers read the cached service-type list and return new,
 * unregistered lists that leave out the first auto-detect entry and apply a filter.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using Utility;

#endregion

namespace Product
{
	/// <summary>
	/// All members are static, so every caller shares the same list objects and sees the entries
	/// cached by the first reader until the list is cleared.
	/// </summary>
	public static class SpecialLists
	{
		/// <summary>
		/// Empties every registered list and drops its cache, so the next read of List runs Init
		/// again and picks up current database rows, resource strings and configuration. It reaches
		/// only lists created through Create; AWGWireGaugeList, MetricWireGaugeList and PhaseList
		/// are not created here and keep their entries.
		/// </summary>
		private static void ClearAll()
		{
			foreach (Types.ISpecialList item in m_allLists)
			{
				item.Clear();
			}
		}

		/// <summary>
		/// Builds a list with its parameterless constructor and records it in m_allLists before
		/// returning it. Construction does not load entries, because loading waits for the first
		/// read of List, so the static initializers below only allocate empty wrappers.
		/// </summary>
		private static T Create<T>() where T : Types.ISpecialList, new()
		{
			// m_allLists has no initializer, so it is still null when the first static field
			// initializer calls Create; without this check the first Add would throw
			// NullReferenceException.
			if (m_allLists == null)
			{
				m_allLists = new List<Types.ISpecialList>();
			}
			T t = new T();
			m_allLists.Add(t);
			return t;
		}

		/// <summary>
		/// Registry of every list made by Create, in the order of the field declarations below;
		/// ClearAll walks it.
		/// </summary>
		private static List<Types.ISpecialList> m_allLists;

		/// <summary>
		/// Each initializer calls Create, and C# runs them in textual order when the class is first
		/// used, so every list here is registered before any caller can read it. The fields are
		/// public and assignable; a new instance assigned to one of them is not added to
		/// m_allLists, while the old one stays there.
		/// </summary>
		public static Types.AmrManufacturerList AmrManufacturerOptions = Create<Types.AmrManufacturerList>();
		public static Types.CtBurdenClassList CtBurdenClassOptions = Create<Types.CtBurdenClassList>();
		public static Types.CtManufacturerList CtManufacturerOptions = Create<Types.CtManufacturerList>();
		public static Types.CtMaxBurdenList CtMaxBurdenOptions = Create<Types.CtMaxBurdenList>();
		public static Types.CtPtAccuracyClassList CtPtAccuracyClassOptions = Create<Types.CtPtAccuracyClassList>();
		public static Types.DataModeList DataModeOptions = Create<Types.DataModeList>();
		public static Types.DemandIntervalList DemandIntervalOptions = Create<Types.DemandIntervalList>();
		public static Types.EnergyTestModeList EnergyTestModeOptions = Create<Types.EnergyTestModeList>();
		public static Types.KiloHourEnergyTestModeList KiloHourEnergyTestModeOptions = Create<Types.KiloHourEnergyTestModeList>();
		public static Types.KiloEnergyTestModeList KiloEnergyTestModeOptions = Create<Types.KiloEnergyTestModeList>();
		public static Types.PhaseValueList PhaseValueOptions = Create<Types.PhaseValueList>();
		public static Types.ErrorLimitOptionList ErrorLimitOptions = Create<Types.ErrorLimitOptionList>();
		public static Types.PhaseColorList PhaseColorList = Create<Types.PhaseColorList>();
		public static Types.PhaseDifferenceList PhaseDifference = Create<Types.PhaseDifferenceList>();
		public static Types.MeteringTypeList MeteringTypes = Create<Types.MeteringTypeList>();
		public static Types.BurdenClassList BurdenClasses = Create<Types.BurdenClassList>();
		public static Types.MeterPulseConstantsList MeterPulseConstants = Create<Types.MeterPulseConstantsList>();
		public static Types.PercentAccuracyList PercentAccuracies = Create<Types.PercentAccuracyList>();
		public static Types.NameplateRatioList NamplateRatios = Create<Types.NameplateRatioList>();
		public static Types.FlowOptionList FlowOptions = Create<Types.FlowOptionList>();
		public static Types.LanguageOptionList LanguageOptions = Create<Types.LanguageOptionList>();
		public static Types.LeadLagOptionList LeadLagOptions = Create<Types.LeadLagOptionList>();
		public static Types.LoadTypeCodeOptionList LoadTypeCodeOptions = Create<Types.LoadTypeCodeOptionList>();
		public static Types.MeterAccuracyClassList MeterAccuracyClassOptions = Create<Types.MeterAccuracyClassList>();
		public static Types.MeterClassList MeterClassOptions = Create<Types.MeterClassList>();
		public static Types.MeterFormList MeterFormOptions = Create<Types.MeterFormList>();
		public static Types.MeterManufacturerList MeterManufacturerOptions = Create<Types.MeterManufacturerList>();
		public static Types.PhaseOptionList PhaseOptions = Create<Types.PhaseOptionList>();
		public static Types.PtBurdenClassList PtBurdenClassOptions = Create<Types.PtBurdenClassList>();
		public static Types.PtManufacturerList PtManufacturerOptions = Create<Types.PtManufacturerList>();
		public static Types.RatingFactorOptionList RatingFactorOptions = Create<Types.RatingFactorOptionList>();
		public static Types.RotationOptionList RotationOptions = Create<Types.RotationOptionList>();
		public static Types.ServiceTypeOptionList ServiceTypeOptions = Create<Types.ServiceTypeOptionList>();
		public static Types.TransducerOptionList TransducerList = Create<Types.TransducerOptionList>();
		public static Types.TransformerTestModeOptionList TransformerTestModeOptions = Create<Types.TransformerTestModeOptionList>();
		public static Types.MeterVoltageOptionList MeterVoltageOptions = Create<Types.MeterVoltageOptionList>();
		public static Types.WfgVoltageOptionList WfgVoltageOptions = Create<Types.WfgVoltageOptionList>();
		public static Types.TransducerInputList TransducerInputList = Create<Types.TransducerInputList>();
		public static Types.TransducerOutputList TransducerOutputList = Create<Types.TransducerOutputList>();

		/// <summary>
		/// CT and PT accuracy classes share one table, so both properties return the same
		/// CtPtAccuracyClassOptions instance; clearing or reloading through one affects the other.
		/// </summary>
		public static Types.CtPtAccuracyClassList CtAccuracyClassOptions
		{
			get { return SpecialLists.CtPtAccuracyClassOptions; }
		}

		public static Types.CtPtAccuracyClassList PtAccuracyClassOptions
		{
			get { return SpecialLists.CtPtAccuracyClassOptions; }
		}

		/// <summary>
		/// Returns a new, unregistered list on every read, built from the cached service-type list
		/// with the first entry whose internal value is an auto-detect file left out. A second
		/// auto-detect entry, if present, is kept. The new list's base Init yields an empty list,
		/// so only the loop fills it.
		/// </summary>
		public static Types.SpecialList<string> EditedServiceTypeList
		{
			get
			{
				StringAndValueList<string> completeList = ServiceTypeOptions.List;
				Types.SpecialList<string> editedList = new Types.SpecialList<string>();
				bool defaultServiceTypeFile = false;
				foreach (StringAndValueList<string>.Entry entry in completeList.Entries)
				{
					// The flag limits the skip to one entry; once it is set, the && short-circuits
					// and IsAutoDetectServiceTypeFile is no longer called.
					if (!defaultServiceTypeFile &&
						ServiceType.IsAutoDetectServiceTypeFile(entry.InternalValue))
					{
						defaultServiceTypeFile = true;
						continue;
					}
					// Entries keep the order of the complete service-type list.
					editedList.List.Add(entry);
				}
				return editedList;
			}
		}

		/// <summary>
		/// Builds a new list of service types whose file name, without its extension, is in
		/// services. For example, "F9.SRV" is matched by "F9". The first auto-detect entry is
		/// skipped as above. When addRegularServiceTypes is set, entries whose display key ends in
		/// "M" are kept only if addMTA15ZServiceTypes is also set. When only addMTA15ZServiceTypes
		/// is set, an entry is kept only if TORDENIA_HasZifMeterForm returns non-zero for meterForm and
		/// that file. When both flags are false, the result is empty. services must not be null.
		/// </summary>
		public static Types.SpecialList<string> EditedServiceTypeListContaining(string meterForm, List<string> services, bool addRegularServiceTypes, bool addMTA15ZServiceTypes)
		{
			StringAndValueList<string> completeList = ServiceTypeOptions.List;
			Types.SpecialList<string> editedList = new Types.SpecialList<string>();
			bool defaultServiceTypeFile = false;
			foreach (StringAndValueList<string>.Entry entry in completeList.Entries)
			{
				// Same one-time skip as in EditedServiceTypeList; the skipped entry is never
				// tested against services.
				if (!defaultServiceTypeFile && ServiceType.IsAutoDetectServiceTypeFile(entry.InternalValue))
				{
					defaultServiceTypeFile = true;
					continue;
				}
				// Only the file name without folder or extension is compared, and
				// List<string>.Contains uses ordinal, case-sensitive equality, so "F9" matches
				// "F9.SRV" but "f9" does not.
				if (services.Contains(Path.GetFileNameWithoutExtension(entry.InternalValue)))
				{
					if (addRegularServiceTypes)
					{
						// With regular types wanted, an entry whose display key ends in "M" is
						// dropped unless MTA15Z types are also wanted; every other matching entry
						// is kept. The native ZIF check sits only in the else branch, so with both
						// flags set it is never called.
						if(!entry.HumanReadableKey.EndsWith("M") || addMTA15ZServiceTypes)
							editedList.List.Add(entry);
					}
					else if(addMTA15ZServiceTypes)
						if(Product.LowLevel.DataDll.TORDENIA_HasZifMeterForm(meterForm, entry.InternalValue) != 0)
							editedList.List.Add(entry);
				}
			}
			return editedList;
		}

		/// <summary>
		/// Unlike EditedServiceTypeListContaining, filter is compared with the whole internal value
		/// including its extension, so it must hold "F9.SRV", not "F9". The first auto-detect entry
		/// is skipped before filter is consulted, so listing it in filter does not bring it back.
		/// Returns a new, unregistered list on each call.
		/// </summary>
		public static Types.SpecialList<string> EditedAndFilteredServiceTypeList(List<string> filter)
		{
			StringAndValueList<string> completeList = ServiceTypeOptions.List;
			Types.SpecialList<string> editedList = new Types.SpecialList<string>();
			bool defaultServiceTypeFile = false;
			foreach (StringAndValueList<string>.Entry entry in completeList.Entries)
			{
				if (!defaultServiceTypeFile &&
					ServiceType.IsAutoDetectServiceTypeFile(entry.InternalValue))
				{
					defaultServiceTypeFile = true;
					continue;
				}
				// Exact, case-sensitive match through List<string>.Contains; a null filter throws
				// here as soon as any entry reaches this check.
				if (filter.Contains(entry.InternalValue))
				{
					editedList.List.Add(entry);
				}
			}
			return editedList;
		}

		/// <summary>
		/// This class is used as a header for the main types of special lists
		/// </summary>
		public static class Types
		{
			/// <summary>
			/// Holds a meter form, a service and a service-type file name and compares callers'
			/// values against them with string.Equals, which is ordinal and case-sensitive. Each
			/// method calls Equals on a stored field or, in Equals, on mform, so a null there
			/// throws NullReferenceException.
			/// </summary>
			public class RegularMeterDefinition
			{
				public string meterForm;
				public string service;
				public string serviceTypeFileName;

				/// <summary>
				/// Constructor
				/// </summary>
				/// <param name="mform">Meter Form</param>
				/// <param name="srv">Service</param>
				public RegularMeterDefinition(string stypeFname, string mform, string srv)
				{
					// The constructor takes the file name first, then form and service, while
					// Equals takes form, service and then file name; arguments passed in the other
					// method's order end up compared against the wrong fields.
					this.meterForm = mform;
					this.service = srv;
					this.serviceTypeFileName = stypeFname;
				}

				/// <summary>
				/// An overload, not an override of object.Equals, so collections and == do not use
				/// it. Example: with fields ("16S", "3W", "X.SRV"), Equals("16S", null, "X.SRV") is
				/// true because a null srv ignores the service, while Equals("16S", "4W", "X.SRV")
				/// is false. A null mform throws.
				/// </summary>
				public bool Equals(string mform, string srv, string stypeFname)
				{
					if (srv == null)
					{
						if (mform.Equals(meterForm) && serviceTypeFileName.Equals(stypeFname))
							return true;
					}
					else
					{
						if (mform.Equals(meterForm) && srv.Equals(service) && serviceTypeFileName.Equals(stypeFname))
							return true;
					}

					return false;
				}

				/// <summary>
				/// True only when the stored file name equals stypeFname exactly; form and service
				/// are ignored. Throws if the stored file name is null.
				/// </summary>
				public bool Contains(string stypeFname)
				{
					if (serviceTypeFileName.Equals(stypeFname))
						return true;

					return false;
				}

				/// <summary>
				/// Same test as Contains but on the meter form; throws if the stored form is null.
				/// </summary>
				public bool ContainsMeterForm(string mvalue)
				{
					if (meterForm.Equals(mvalue))
						return true;

					return false;
				}
			}

			/// <summary>
			/// Base for all lists: wraps a StringAndValueList&lt;T&gt; built lazily by the virtual
			/// Init and forwards the combo-box helpers to it. Every helper goes through List, so
			/// the first call of any of them triggers loading. The base Init yields an empty list,
			/// which the service-type helpers rely on when they create plain
			/// SpecialList&lt;string&gt; objects.
			/// </summary>
			public class SpecialList<T> : IComboBoxFiller<T> where T : IEquatable<T>
			{
				/// <summary>
				/// Null until the first read of List and again after Clear; null means "not
				/// loaded", not "no entries".
				/// </summary>
				private StringAndValueList<T> m_list;

				public StringAndValueList<T> List
				{
					get
					{
						// Init runs only while the field is null; later reads return the same
						// object until Clear resets it.
						if (m_list == null)
						{
							this.Init(out m_list);
						}
						return m_list;
					}
				}

				/// <summary>
				/// Derived lists override this to fill list; the out parameter forces every
				/// override to assign it before returning.
				/// </summary>
				protected virtual void Init(out StringAndValueList<T> list)
				{
					list = new StringAndValueList<T>();
				}

				/// <summary>
				/// Empties the cached list and then forgets it, so the next read of List runs Init
				/// and builds a new object. Anything still holding the old StringAndValueList keeps
				/// an emptied object. Calling it before the first load changes nothing.
				/// </summary>
				public void Clear()
				{
					if (m_list != null)
					{
						m_list.Clear();
					}
					m_list = null;
				}

				#region ComboBox

				/// <summary>
				/// Binds the control through StringAndValueList.ConnectTo, loading the list first
				/// if it has not been loaded.
				/// </summary>
				public void ConnectTo(ListControl listControl)
				{
					this.List.ConnectTo(listControl);
				}

				/// <summary>
				/// Fills the combo box from List, which loads the entries on first use.
				/// </summary>
				public void FillComboBox(ComboBox cbo)
				{
					List.FillComboBox(cbo);
				}

				/// <summary>
				/// Replaces the list in the combo box with the options in this instance.  Selects 
				/// the entry in the combo box that has the given internalValue, if any 
				/// </summary>
				public void FillComboBoxSelectInternalValue(ComboBox cbo, T internalValue)
				{
					this.List.FillComboBoxSelectInternalValue(cbo, internalValue);
				}

				public void FillComboBoxSelectHumanReadableKey(ComboBox cbo, string humanReadableKey)
				{
					this.List.FillComboBoxSelectHumanReadbleKey(cbo, humanReadableKey);
				}

				public T GetSelectedValue(ComboBox cbo, T defaultValue)
				{
					return this.List.GetSelectedValue(cbo, defaultValue);
				}

				/// <summary>
				/// Forwards to the list; which entry is selected for internalValue is decided by
				/// StringAndValueList.SetSelectedValue.
				/// </summary>
				public void SetSelectedValue(ComboBox cbo, T internalValue)
				{
					this.List.SetSelectedValue(cbo, internalValue);
				}

				#endregion
			}

			/// <summary>
			/// Entries from the AMR manufacturer table, one per row in the order FillAll returns
			/// them, with the manufacturer name as both display text and value.
			/// </summary>
			public class AmrManufacturerList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					// The using blocks dispose the adapter returned by the database property and
					// the temporary data table once the rows are copied into entries; each
					// table-backed list below follows the same pattern.
					using (TordeniaAmrManufacturerTableAdapter adapter = Program.Database.AmrManufacturerTableAdapter)
					{
						using (PowerMasterDataSet.AMRManufacturerDataTable dataTable = new PowerMasterDataSet.AMRManufacturerDataTable())
						{
							adapter.FillAll(dataTable);
							// Rows are read only here; the list keeps copies of the field values,
							// not the rows.
							foreach (PowerMasterDataSet.AMRManufacturerRow row in dataTable.Rows)
							{
								string item = row.Manufacturer;
								list.Add(new StringAndValueList<string>.Entry(item, item));
							}
						}
					}
				}
			}

			/// <summary>
			/// Burden classes from the CT burden table; the display text is the float's ToString(),
			/// which follows the current culture, so 2.5 may show as "2.5" or "2,5" while the value
			/// stays 2.5f.
			/// </summary>
			public class CtBurdenClassList : SpecialList<float>, ISpecialList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					list = new StringAndValueList<float>();
					using (TordeniaCtBurdenClassTableAdapter adapter = Program.Database.CtBurdenClassTableAdapter)
					{
						using (PowerMasterDataSet.CTBurdenClassDataTable dataTable = new PowerMasterDataSet.CTBurdenClassDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.CTBurdenClassRow row in dataTable.Rows)
							{
								float item = row.BurdenClass;
								list.Add(new StringAndValueList<float>.Entry(item.ToString(), item));
							}
						}
					}
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, float> DefaultItem
				{
					// The first entry, that is, the first row FillAll produced.
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			public class CtManufacturerList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					using (TordeniaCtManufacturerTableAdapter adapter = Program.Database.CtManufacturerTableAdapter)
					{
						using (PowerMasterDataSet.CTManufacturerDataTable dataTable = new PowerMasterDataSet.CTManufacturerDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.CTManufacturerRow row in dataTable.Rows)
							{
								string item = row.Manufacturer;
								list.Add(new StringAndValueList<string>.Entry(item, item));
							}
						}
					}
				}
			}

			/// <summary>
			/// Max burdens come from TestConst.BurdenArray rather than the database.
			/// </summary>
			public class CtMaxBurdenList : SpecialList<float>, ISpecialList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					float[] burdens = TestConst.BurdenArray();
					// Capacity is the full array length, but only positive values are added, so
					// the list can end up shorter than its capacity.
					list = new StringAndValueList<float>(burdens.GetLength(0));
					foreach (float val in burdens)
					{
						float item = val;
						// Zero and negative burdens are left out. Example: for an array {0, 2.5,
						// 5, 12.5, 25} the entries are "2.5", "5.0", "12.5", "25.0", since "F1"
						// always shows one decimal.
						if (item > 0)
						{
							list.Add(new StringAndValueList<float>.Entry(item.ToString("F1"), item));
						}
					}
				}

				/// <summary>
				/// Gets the default item (fourth item) of this instance.
				/// </summary>
				public KeyValuePair<string, float> DefaultItem
				{
					// Index 3 is the fourth entry added, which is the fourth positive burden; in
					// the example above that is 25.0, not the array element at index 3.
					get { return this.List.GetEntryAt(3).KeyValuePair; }
				}
			}

			/// <summary>
			/// Wire gauges from TestConst.AWG_WIRE_GAUGES; the stored value is each gauge's
			/// position in that array, not the gauge itself.
			/// </summary>
			public class AWGWireGaugeList : SpecialList<float>, ISpecialList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					int counter = 0;
					float[] sizes = TestConst.AWG_WIRE_GAUGES;
					list = new StringAndValueList<float>(sizes.GetLength(0));
					foreach (float val in sizes)
					{
						int item = (int)val;
						// The label is the gauge cast to int and then formatted with one decimal,
						// so 10 shows as "10.0"; the value is the counter, 0 for the first gauge,
						// 1 for the next and so on.
						list.Add(new StringAndValueList<float>.Entry(item.ToString("F1"), counter));
						counter++;
					}
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, float> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Same scheme as AWGWireGaugeList for TestConst.METRIC_WIRE_SIZES: labels keep two
			/// decimals, so 2.5 shows as "2.50", and the value is the position 0, 1, 2 and so on as
			/// a float.
			/// </summary>
			public class MetricWireGaugeList : SpecialList<float>, ISpecialList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					int counter = 0;
					float[] sizes = TestConst.METRIC_WIRE_SIZES;
					list = new StringAndValueList<float>(sizes.GetLength(0));
					foreach (float val in sizes)
					{
						float item = (float)val;
						list.Add(new StringAndValueList<float>.Entry(item.ToString("F2"), (float)counter));
						counter++;
					}
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, float> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// One list serves both CT and PT accuracy classes through the two alias properties;
			/// text and value are the class string from each row.
			/// </summary>
			public class CtPtAccuracyClassList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					using (TordeniaCtPtAccuracyClassTableAdapter adapter = Program.Database.CtPtAccuracyClassTableAdapter)
					{
						using (PowerMasterDataSet.CTPTAccuracyClassDataTable dataTable = new PowerMasterDataSet.CTPTAccuracyClassDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.CTPTAccuracyClassRow row in dataTable.Rows)
							{
								string item = row.AccuracyClass;
								list.Add(new StringAndValueList<string>.Entry(item, item));
							}
						}
					}
				}
			}

			/// <summary>
			/// Three fixed entries with untranslated keys; values are TestConst.DataMode members
			/// cast to int, so stored settings must use those enum numbers.
			/// </summary>
			public class DataModeList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>("INST", (int)TestConst.DataMode.Instant),
						new KeyValuePair<string, int>("INTR", (int)TestConst.DataMode.Integrated),
						new KeyValuePair<string, int>("TEST", (int)TestConst.DataMode.Test),
						});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Picks one of three fixed interval sets from Configuration.DemandTestIntervals at
			/// load time; because the list is cached, a later change to that setting appears only
			/// after Clear or ClearAll.
			/// </summary>
			public class DemandIntervalList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					// A setting of 5 gives 5, 10, 15, 30 and 60; a setting of 3 gives 3, 6, 9, 12,
					// 15, 30 and 60; any other value, for example 15 or 0, falls through to the
					// last set.
					if (Configuration.DemandTestIntervals == 5)
					{
						list = new StringAndValueList<int>(new int[]
						{
							5,
							10,
							15,
							30,
							60,
						});
					}
					else if (Configuration.DemandTestIntervals == 3)
					{
						list = new StringAndValueList<int>(new int[]
						{
							3,
							6,
							9,
							12,
							15,
							30,
							60,
						});
					}
					else
					{
						list = new StringAndValueList<int>(new int[]
						{
							15,
							30,
							45,
							60,
						});
					}
				}
			}

			/// <summary>
			/// Display strings are read from Resources.Strings when the list loads, so a change of
			/// UI language shows only after the list is cleared. Values are
			/// TestConst.EnergyTestMode cast to int, the same values the two kilo-unit lists below
			/// use.
			/// </summary>
			public class EnergyTestModeList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>(Resources.Strings.WattHourAbbrev, (int)TestConst.EnergyTestMode.Wh),
						new KeyValuePair<string, int>(Resources.Strings.VaHourAbbrev, (int)TestConst.EnergyTestMode.VAh),
						new KeyValuePair<string, int>(Resources.Strings.VarHourAbbrev, (int)TestConst.EnergyTestMode.VARh),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Same three values as EnergyTestModeList with kilo-hour labels, so one stored mode
			/// can be shown with either list.
			/// </summary>
			public class KiloHourEnergyTestModeList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>(Resources.Strings.KWh, (int)TestConst.EnergyTestMode.Wh),
						new KeyValuePair<string, int>(Resources.Strings.KVAh, (int)TestConst.EnergyTestMode.VAh),
						new KeyValuePair<string, int>(Resources.Strings.KVARh, (int)TestConst.EnergyTestMode.VARh),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}

				/// <summary>
				/// Maps a mode straight to its label without reading List, so it never triggers
				/// loading. Any mode other than VAh and VARh, including a number outside the enum,
				/// gets the KWh label.
				/// </summary>
				public string StringFromValue(TestConst.EnergyTestMode mode)
				{
					switch (mode)
					{
						case TestConst.EnergyTestMode.VAh:
							return Resources.Strings.KVAh;
						case TestConst.EnergyTestMode.VARh:
							return Resources.Strings.KVARh;
						case TestConst.EnergyTestMode.Wh:
						default:
							return Resources.Strings.KWh;
					}
				}
			}

			/// <summary>
			/// Same values again with kilo power labels; StringFromValue mirrors Init and falls
			/// back to KW in the same way.
			/// </summary>
			public class KiloEnergyTestModeList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>(Resources.Strings.KW, (int)TestConst.EnergyTestMode.Wh),
						new KeyValuePair<string, int>(Resources.Strings.KVA, (int)TestConst.EnergyTestMode.VAh),
						new KeyValuePair<string, int>(Resources.Strings.KVAR, (int)TestConst.EnergyTestMode.VARh),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}

				public string StringFromValue(TestConst.EnergyTestMode mode)
				{
					switch (mode)
					{
						case TestConst.EnergyTestMode.VAh:
							return Resources.Strings.KVA;
						case TestConst.EnergyTestMode.VARh:
							return Resources.Strings.KVAR;
						case TestConst.EnergyTestMode.Wh:
						default:
							return Resources.Strings.KW;
					}
				}
			}

			/// <summary>
			/// Localized phase letters plus a localized "all" entry; PhaseList below holds the same
			/// values with fixed English keys.
			/// </summary>
			public class PhaseValueList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>(Resources.Strings.PhaseAChar, (int)TestConst.Phase.A),
						new KeyValuePair<string, int>(Resources.Strings.PhaseBChar, (int)TestConst.Phase.B),
						new KeyValuePair<string, int>(Resources.Strings.PhaseCChar, (int)TestConst.Phase.C),
						new KeyValuePair<string, int>(Resources.Strings.All, (int)TestConst.Phase.All),
					});
				}

				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Not created through Create, so it is not in m_allLists and ClearAll never clears it.
			/// </summary>
			public class PhaseList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>("A", (int)TestConst.Phase.A),
						new KeyValuePair<string, int>("B", (int)TestConst.Phase.B),
						new KeyValuePair<string, int>("C", (int)TestConst.Phase.C),
						new KeyValuePair<string, int>("All", (int)TestConst.Phase.All),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Six colors whose values are their positions 0 to 5, so reordering the entries
			/// changes what stored values mean.
			/// </summary>
			public class PhaseColorList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>(Resources.Strings.Red, 0),
						new KeyValuePair<string, int>(Resources.Strings.Yellow, 1),
						new KeyValuePair<string, int>(Resources.Strings.Blue, 2),
						new KeyValuePair<string, int>(Resources.Strings.Green, 3),
						new KeyValuePair<string, int>(Resources.Strings.Black, 4),
						new KeyValuePair<string, int>(Resources.Strings.Orange, 5)
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			public class PhaseDifferenceList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					// Labels are joined at load time from the current symbol and
					// Configuration.VoltageChar: current first for value 0, voltage first for
					// value 1.
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>(Resources.Strings.CurrentChar + " - " + Configuration.VoltageChar, 0),
						new KeyValuePair<string, int>(Configuration.VoltageChar + " - " + Resources.Strings.CurrentChar, 1)
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Two fixed standards with untranslated keys; values are TestConst.MeterStandard cast
			/// to int.
			/// </summary>
			public class MeteringTypeList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>("ANSI", (int)TestConst.MeterStandard.ANSI),
						new KeyValuePair<string, int>("IEC", (int)TestConst.MeterStandard.IEC),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			public class BurdenClassList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					// The ohm sign is a literal rather than a resource string, so only the
					// volt-ampere label follows the UI language.
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>("Ω", (int)TestConst.BurdenClass.Ohms ),
						new KeyValuePair<string, int>(Resources.Strings.VaAbbrev, (int)TestConst.BurdenClass.VoltAmps ),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Pulse constant modes with localized labels; values are TestConst.MeterPulseMode cast
			/// to int.
			/// </summary>
			public class MeterPulseConstantsList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{
						new KeyValuePair<string, int>(Resources.Strings.Kt, (int)TestConst.MeterPulseMode.Kt ),
						new KeyValuePair<string, int>(Resources.Strings.ImpPerKwh, (int)TestConst.MeterPulseMode.ImpPerKwh ),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Registration comes first, so DefaultItem is registration mode.
			/// </summary>
			public class PercentAccuracyList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{ 
						new KeyValuePair<string,int>(Resources.Strings.Registration, (int)TestConst.PercentAccuracyMode.Register), 
						new KeyValuePair<string,int>(Resources.Strings.Error , (int)TestConst.PercentAccuracyMode.Error), 
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			public class NameplateRatioList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					// Ratio 5 precedes 1, so DefaultItem is 5; each label is the number as text.
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{ 
						new KeyValuePair<string,int>("5", 5), 
						new KeyValuePair<string,int>("1", 1), 
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Multiples of the specification accuracy; each value is the
			/// TestConst.ErrorLimitOption member converted to float, while the user-defined entry
			/// carries 0.
			/// </summary>
			public class ErrorLimitOptionList : SpecialList<float>, ISpecialList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					list = new StringAndValueList<float>(new KeyValuePair<string, float>[]
					{ 
						new KeyValuePair<string,float>("1.0X " + Resources.Strings.SpecificationAccuracy, (float)TestConst.ErrorLimitOption.x1 ), 
						new KeyValuePair<string,float>("1.5X " + Resources.Strings.SpecificationAccuracy, (float)TestConst.ErrorLimitOption.x1_5 ), 
						new KeyValuePair<string,float>("2.0X " + Resources.Strings.SpecificationAccuracy, (float)TestConst.ErrorLimitOption.x2 ), 
						new KeyValuePair<string,float>("3.0X " + Resources.Strings.SpecificationAccuracy, (float)TestConst.ErrorLimitOption.x3 ), 
						new KeyValuePair<string,float>(Resources.Strings.UserDefinedAccuracy, 0f ), 
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, float> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Labels are localized; values are the fixed codes "DLV" and "RCD", which is what
			/// callers store and compare.
			/// </summary>
			public class FlowOptionList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>(new KeyValuePair<string, string>[]
					{ 						
						new KeyValuePair<string,string>(Resources.Strings.EnergyDelivered, "DLV" ), 
						new KeyValuePair<string,string>(Resources.Strings.EnergyReceived , "RCD"), 
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// A single fixed entry, so DefaultItem returns that entry.
			/// </summary>
			public class LanguageOptionList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>(new KeyValuePair<string, string>[]
					{ 						
						new KeyValuePair<string,string>("English (US)", "en-us" ), 
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			public class LeadLagOptionList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>(new KeyValuePair<string, string>[]
					{ 			
						new KeyValuePair<string,string>(Resources.Strings.Lead, "Lead" ), 
						new KeyValuePair<string,string>(Resources.Strings.Lag, "Lag"),
					});
				}

				/// <summary>
				/// Gets the default item (second item) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					// Index 1 is the second entry, "Lag", unlike most lists here, which default to
					// their first entry.
					get { return this.List.GetEntryAt(1).KeyValuePair; }
				}
			}

			/// <summary>
			/// The label is the row's Description and the value its Code, so the combo box shows
			/// descriptions while callers read codes.
			/// </summary>
			public class LoadTypeCodeOptionList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					using (TordeniaLoadTypeCodesTableAdapter adapter = Program.Database.LoadTypeCodesTableAdapter)
					{
						using (PowerMasterDataSet.LoadTypeCodesDataTable dataTable = new PowerMasterDataSet.LoadTypeCodesDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.LoadTypeCodesRow row in dataTable.Rows)
							{
								list.Add(new StringAndValueList<string>.Entry(row.Description, row.Code));
							}
						}
					}
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Accuracy classes as floats; labels use the culture-dependent float ToString().
			/// </summary>
			public class MeterAccuracyClassList : SpecialList<float>, ISpecialList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					list = new StringAndValueList<float>();
					using (TordeniaMeterAccuracyClassTableAdapter adapter = Program.Database.MeterAccuracyClassTableAdapter)
					{
						using (PowerMasterDataSet.MeterAccuracyClassDataTable dataTable = new PowerMasterDataSet.MeterAccuracyClassDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.MeterAccuracyClassRow row in dataTable.Rows)
							{
								float item = row.AccuracyClass;
								list.Add(new StringAndValueList<float>.Entry(item.ToString(), item));
							}
						}
					}
				}
			}

			/// <summary>
			/// Current classes as ints, each shown as its number.
			/// </summary>
			public class MeterClassList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>();
					using (TordeniaMeterCurrentClassTableAdapter adapter = Program.Database.MeterCurrentClassTableAdapter)
					{
						using (PowerMasterDataSet.MeterCurrentClassDataTable dataTable = new PowerMasterDataSet.MeterCurrentClassDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.MeterCurrentClassRow row in dataTable.Rows)
							{
								int item = row.CurrentClass;
								list.Add(new StringAndValueList<int>.Entry(item.ToString(), item));
							}
						}
					}
				}
			}

			/// <summary>
			/// Meter forms from the database, reordered so that forms starting with numbers of
			/// different length come out in numeric order.
			/// </summary>
			public class MeterFormList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					using (TordeniaMeterFormTableAdapter adapter = Program.Database.MeterFormTableAdapter)
					{
						using (PowerMasterDataSet.MeterFormDataTable dataTable = new PowerMasterDataSet.MeterFormDataTable())
						{
							adapter.FillAll(dataTable);
							// Keys are padded forms and values the original strings; SortedList
							// orders by key with the default string comparer.
							SortedList<string, string> stringsNumbersFirst = new SortedList<string, string>(dataTable.Rows.Count);

							foreach (PowerMasterDataSet.MeterFormRow row in dataTable.Rows)
							{
								string item = row.MeterForm;
								// Left-padding to five characters with zeros lets numbers of
								// different length compare by value: "9S" becomes "0009S" and
								// "12S" becomes "0012S", so 9S sorts before 12S, whereas plain
								// text order would put "12S" first. Forms of five or more
								// characters are left unchanged.
								string item1 = item.PadLeft(5, '0');
								// SortedList.Add throws ArgumentException on a repeated key, which
								// happens when two forms pad to the same text, for example "9S"
								// and "09S".
								stringsNumbersFirst.Add(item1, item);
							}

							// Values come out in key order, so entries follow the padded sort
							// while showing the unpadded form.
							foreach (string item in stringsNumbersFirst.Values)
							{
								list.Add(new StringAndValueList<string>.Entry(item, item));
							}
						}
					}
				}
			}

			/// <summary>
			/// Meter manufacturers, with the name as text and value, in row order.
			/// </summary>
			public class MeterManufacturerList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					using (TordeniaMeterManufacturerTableAdapter adapter = Program.Database.MeterManufacturerTableAdapter)
					{
						using (PowerMasterDataSet.MeterManufacturerDataTable dataTable = new PowerMasterDataSet.MeterManufacturerDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.MeterManufacturerRow row in dataTable.Rows)
							{
								string item = row.Manufacturer;
								list.Add(new StringAndValueList<string>.Entry(item, item));
							}
						}
					}
				}
			}

			/// <summary>
			/// "All" comes first with value "All"; the phase entries use localized symbols as
			/// labels and plain letters as values.
			/// </summary>
			public class PhaseOptionList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>(new KeyValuePair<string, string>[]
					{ 						
						new KeyValuePair<string,string>(Resources.Strings.All, "All" ), 
						new KeyValuePair<string,string>(Resources.Strings.PhaseASymbol, "A"),
						new KeyValuePair<string,string>(Resources.Strings.PhaseBSymbol , "B"), 
						new KeyValuePair<string,string>(Resources.Strings.PhaseCSymbol, "C"),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Transducer inputs; the voltage label comes from Configuration.VoltageChar, while
			/// values are fixed codes such as "V" and "VAR".
			/// </summary>
			public class TransducerInputList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>(new KeyValuePair<string, string>[]
					{ 						
						new KeyValuePair<string,string>(Configuration.VoltageChar, "V" ), 
						new KeyValuePair<string,string>(Resources.Strings.AmpChar, "I"),
						new KeyValuePair<string,string>(Resources.Strings.WattChar , "W"), 
						new KeyValuePair<string,string>(Resources.Strings.VaAbbrev, "VA"),
						new KeyValuePair<string,string>(Resources.Strings.VarAbbrev, "VAR"),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Transducer outputs; milliamps come first, so DefaultItem is the "mA" entry.
			/// </summary>
			public class TransducerOutputList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>(new KeyValuePair<string, string>[]
					{ 						
						new KeyValuePair<string,string>(Resources.Strings.MilliAmps, "mA" ), 
						new KeyValuePair<string, string>(Resources.Strings.MilliVolts, "mV"),
						new KeyValuePair<string, string>(Configuration.VoltageChar , "V"), 
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// PT burden classes stay strings, unlike CtBurdenClassList, which reads floats.
			/// </summary>
			public class PtBurdenClassList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					using (TordeniaPtBurdenClassTableAdapter adapter = Program.Database.PtBurdenClassTableAdapter)
					{
						using (PowerMasterDataSet.PTBurdenClassDataTable dataTable = new PowerMasterDataSet.PTBurdenClassDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.PTBurdenClassRow row in dataTable.Rows)
							{
								string item = row.BurdenClass;
								list.Add(new StringAndValueList<string>.Entry(item, item));
							}
						}
					}
				}
			}

			/// <summary>
			/// PT manufacturers, laid out like CtManufacturerList.
			/// </summary>
			public class PtManufacturerList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					using (TordeniaPtManufacturerTableAdapter adapter = Program.Database.PtManufacturerTableAdapter)
					{
						using (PowerMasterDataSet.PTManufacturerDataTable dataTable = new PowerMasterDataSet.PTManufacturerDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.PTManufacturerRow row in dataTable.Rows)
							{
								string item = row.Manufacturer;
								list.Add(new StringAndValueList<string>.Entry(item, item));
							}
						}
					}
				}
			}

			/// <summary>
			/// Six fixed factors built by FormatRatingFactor; this list offers no DefaultItem.
			/// </summary>
			public class RatingFactorOptionList : SpecialList<float>, ISpecialList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					list = new StringAndValueList<float>(new KeyValuePair<string, float>[]
					{ 						
						FormatRatingFactor(1.0f ), 
						FormatRatingFactor(1.33f ), 
						FormatRatingFactor(1.5f ),
						FormatRatingFactor(2.0f ),
						FormatRatingFactor(3.0f ),
						FormatRatingFactor(4.0f ),
					});
				}

				private KeyValuePair<string, float> FormatRatingFactor(float val)
				{
					// "0.##" drops trailing zeros and shows at most two decimals: 1.0 gives "1",
					// 1.33 gives "1.33", 1.5 gives "1.5"; the decimal separator follows the
					// current culture.
					return new KeyValuePair<string, float>(val.ToString("0.##"), val);
				}
			}


			/// <summary>
			/// Labels come from Resources.Formatter; values are the fixed orders "ABC" and "CBA".
			/// </summary>
			public class RotationOptionList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>(new KeyValuePair<string, string>[]
					{ 						
						new KeyValuePair<string,string>(Resources.Formatter.RotationAbc, "ABC" ), 
						new KeyValuePair<string,string>(Resources.Formatter.RotationCba, "CBA"),
					});
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			public class ServiceTypeOptionList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					// The whole list comes from ServiceType.GenerateServiceTypeList; the Edited
					// service-type helpers in SpecialLists read this cached result.
					list = ServiceType.GenerateServiceTypeList();
				}

				/// <summary>
				/// Gets the default item (for UI) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					// First entry of the generated list, whatever GenerateServiceTypeList puts
					// there.
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}

				/// <summary>
				/// Gets the default item when constructing calibration services for this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItemForCalibration
				{
					// Second entry, one position after DefaultItem.
					get { return this.List.GetEntryAt(1).KeyValuePair; }
				}

				/// <summary>
				/// Gets the default item (first item) of this instance.
				/// This function will return the value F9.SRV if it's a 4-Series and 
				/// the first value in the list for anything else.
				/// </summary>
				public KeyValuePair<string, string> DefaultItemForServiceType
				{
					get 
					{
						// The native check runs on every read of this property, not once per load.
						if(Product.LowLevel.DataDll.TORDENIA_IsFourSeries())
						{
							// Looks up by internal value, so the match is on the file name
							// "F9.SRV" with its extension, not on the display text.
							StringAndValueList<string>.Entry _entry = this.List.GetEntryByValue("F9.SRV");
							return _entry.KeyValuePair;
						}
						return this.List.GetEntryAt(0).KeyValuePair; 
					}
				}
			}

			/// <summary>
			/// Transducers from the database; the label joins manufacturer and model with a space,
			/// and the value is the row's key converted to a string.
			/// </summary>
			public class TransducerOptionList : SpecialList<string>, ISpecialList
			{
				protected override void Init(out StringAndValueList<string> list)
				{
					list = new StringAndValueList<string>();
					using (TordeniaTransducerTableAdapter adapter = Program.Database.TransducerTableAdapter)
					{
						using (PowerMasterDataSet.TransducerDataTable dataTable = new PowerMasterDataSet.TransducerDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.TransducerRow row in dataTable.Rows)
							{
								string item = row.Manufacturer + " " + row.Model;
								list.Add(new StringAndValueList<string>.Entry(item, row.Transducer_Key.ToString()));
							}
						}
					}
				}

				/// <summary>
				/// Reloads in place: unlike Clear, it keeps the same StringAndValueList object and
				/// refills it, so anything already holding that object sees the new rows. If the
				/// list was never loaded, reading List here runs Init first, and those rows are
				/// then cleared and read again.
				/// </summary>
				public void Reinitialize()
				{
					// Must come before the fill; otherwise the reloaded rows would be appended
					// after the old entries and each would appear twice.
					this.List.Clear();
					using (TordeniaTransducerTableAdapter adapter = Program.Database.TransducerTableAdapter)
					{
						using (PowerMasterDataSet.TransducerDataTable dataTable = new PowerMasterDataSet.TransducerDataTable())
						{
							adapter.FillAll(dataTable);
							foreach (PowerMasterDataSet.TransducerRow row in dataTable.Rows)
							{
								string item = row.Manufacturer + " " + row.Model;
								List.Add(new StringAndValueList<string>.Entry(item, row.Transducer_Key.ToString()));
							}
						}
					}
				}

				/// <summary>
				/// Gets the default item (for UI) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItem
				{
					// First row returned by the transducer table.
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}

				/// <summary>
				/// Gets the default item (for UI) of this instance.
				/// </summary>
				public KeyValuePair<string, string> DefaultItemForTransducer
				{
					// Returns the same entry as DefaultItem.
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Values go through Convert.ToInt32 on each TestConst.TransformerTestMode member,
			/// giving the enum's underlying number.
			/// </summary>
			public class TransformerTestModeOptionList : SpecialList<int>, ISpecialList
			{
				protected override void Init(out StringAndValueList<int> list)
				{
					list = new StringAndValueList<int>(new KeyValuePair<string, int>[]
					{ 						
						new KeyValuePair<string,int>(Resources.Strings.BurdenOnly, Convert.ToInt32( TestConst.TransformerTestMode.Burden) ), 
						new KeyValuePair<string,int>(Resources.Strings.RatioOnly, Convert.ToInt32( TestConst.TransformerTestMode.Ratio ) ), 
						new KeyValuePair<string,int>(Resources.Strings.BurdenPlusRatio, Convert.ToInt32( TestConst.TransformerTestMode.Burden_Plus_Ratio ) ), 
					});
				}

				/// <summary>
				/// Gets the default item (for UI) of this instance.
				/// </summary>
				public KeyValuePair<string, int> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}
			}

			/// <summary>
			/// Shared builder for voltage lists; it does not override Init itself, so each derived
			/// class chooses its options by calling the three-argument overload from its own
			/// override.
			/// </summary>
			public abstract class VoltageOptionList : SpecialList<float>, ISpecialList
			{
				protected void Init(out StringAndValueList<float> list, bool includeLineOption, bool includeMeterVoltageOptions)
				{
					// Capacity is one for the line option plus one per standard meter voltage.
					int count = includeLineOption ? 1 : 0;
					count += includeMeterVoltageOptions ? TestConst.STANDARD_METER_VOLTAGES.GetLength(0) : 0;

					list = new StringAndValueList<float>(count);
					if (includeLineOption)
						list.Add(new StringAndValueList<float>.Entry("Line", 0));

					// When included, "Line" is added first with value 0, ahead of all voltages.
					if (includeMeterVoltageOptions)
					{
						string strVolt = "V";
						foreach (float val in TestConst.STANDARD_METER_VOLTAGES)
						{
							float item = (float)val;
							// The label is the voltage's ToString() with "V" appended, so 120
							// gives "120V"; the value is the voltage itself.
							list.Add(new StringAndValueList<float>.Entry(item.ToString() + strVolt, item));

						}
					}
				}

				/// <summary>
				/// First entry: "Line" for WfgVoltageOptionList, the first standard voltage for
				/// MeterVoltageOptionList.
				/// </summary>
				public KeyValuePair<string, float> DefaultItem
				{
					get { return this.List.GetEntryAt(0).KeyValuePair; }
				}

			}

			/// <summary>
			/// Standard meter voltages only, with no line option.
			/// </summary>
			public class MeterVoltageOptionList : VoltageOptionList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					Init(out list, false, true);
				}
			}

			public class WfgVoltageOptionList : VoltageOptionList
			{
				protected override void Init(out StringAndValueList<float> list)
				{
					// The line option is always included; standard voltages are added only when
					// TORDENIA_WfgHasVoltage returns true at load time, otherwise the list holds
					// only "Line".
					Init(out list, true, Product.LowLevel.DataDll.TORDENIA_WfgHasVoltage());
				}
			}

			/// <summary>
			/// SpecialList&lt;T&gt; already implements these members publicly, so each derived list
			/// satisfies the interface by inheritance; it lets m_allLists hold lists of different
			/// value types.
			/// </summary>
			public interface ISpecialList
			{
				void Clear();

				void ConnectTo(ListControl listControl);

				void FillComboBox(ComboBox cbo);
			}
		}
	}
}
