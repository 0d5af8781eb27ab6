/*
 * Tekla-specific export settings that add switches, a profile tolerance and a part name layout to
 * SettingsCLI. Its comparison and copy methods also cover the base settings. The part name layout
 * is an ordered list of name components, each with its own enabled flag.
 */
using System;
using System.Collections.Generic;

namespace Core
{
	public class TeklaSettingsCLI : SettingsCLI
	{
		#region Booleans

		public bool
		ApplyBoltTolerance = true;
		
		public bool
		CutHollowBooleanPartsAsSolids = true;
		
		public bool
		LogCutCount = true;
		
		public bool
		IsNumberingEnabled = true;
		
		public bool
		PromptBeforeNumbering = true;
		
		public bool
		WeepHoleFix = true;

		#endregion

		#region Doubles

		/// <summary>
		/// Defaults to the shared Tekla tolerance constant, and IsEqualTo compares it with exact
		/// equality.
		/// </summary>
		public double
		EquivalentProfileTolerance = ConstantsCLI.TeklaEquivalentProfileTolerance;

		#endregion

		#region Lists

		/// <summary>
		/// The list starts empty until SetDefaultPartNameConfig fills in the default layout.
		/// </summary>
		public List<NameComponent>
		PartNameConfig = new List<NameComponent>();

		#endregion

		public bool
		IsEqualTo(TeklaSettingsCLI toCompare)
		{
			bool result = true;

			// Base settings are checked first; the chain below stops at the first differing field,
			// and any difference makes the result false.
			if (base.IsDifferentFrom(toCompare))
			{
				result = false;
			}

			if (DiscardCutRemnants != toCompare.DiscardCutRemnants)
			{
				result = false;
			}
			else if (ApplyBoltTolerance != toCompare.ApplyBoltTolerance)
			{
				result = false;
			}
			else if (CutHollowBooleanPartsAsSolids != toCompare.CutHollowBooleanPartsAsSolids)
			{
				result = false;
			}
			else if (LogCutCount != toCompare.LogCutCount)
			{
				result = false;
			}
			else if (IsNumberingEnabled != toCompare.IsNumberingEnabled)
			{
				result = false;
			}
			else if (PromptBeforeNumbering != toCompare.PromptBeforeNumbering)
			{
				result = false;
			}
			else if (WeepHoleFix != toCompare.WeepHoleFix)
			{
				result = false;
			}
			else if (EquivalentProfileTolerance != toCompare.EquivalentProfileTolerance)
			{
				result = false;
			}
			else if (!_equalPartNameConfig(toCompare.PartNameConfig))
			{
				result = false;
			}

			return result;
		}

		public bool
		IsDifferentFrom(TeklaSettingsCLI toCompare)
		{
			return !IsEqualTo(toCompare);
		}

		public void
		CopyFrom(TeklaSettingsCLI toCopy)
		{
			base.CopyFrom(toCopy);
			
			DiscardCutRemnants = toCopy.DiscardCutRemnants;
			ApplyBoltTolerance = toCopy.ApplyBoltTolerance;
			CutHollowBooleanPartsAsSolids = toCopy.CutHollowBooleanPartsAsSolids;
			LogCutCount = toCopy.LogCutCount;
			IsNumberingEnabled = toCopy.IsNumberingEnabled;
			PromptBeforeNumbering = toCopy.PromptBeforeNumbering;
			WeepHoleFix = toCopy.WeepHoleFix;
			EquivalentProfileTolerance = toCopy.EquivalentProfileTolerance;

			// Entries are copied into a new list as new components, so later edits to either
			// object's layout do not reach the other.
			PartNameConfig = new List<NameComponent>();
			foreach (NameComponent comp in toCopy.PartNameConfig)
			{
				PartNameConfig.Add(new NameComponent(comp.Type, comp.IsEnabled));
			}
		}

		public void
		SetDefaultPartNameConfig()
		{
			// Seven components in this order, with only part mark, name and profile enabled.
			PartNameConfig = new List<NameComponent>()
			{
				new NameComponent(NameComponentType.PartMark, true),
				new NameComponent(NameComponentType.Name, true),
				new NameComponent(NameComponentType.Profile, true),
				new NameComponent(NameComponentType.Material, false),
				new NameComponent(NameComponentType.Class, false),
				new NameComponent(NameComponentType.ID, false),
				new NameComponent(NameComponentType.GUID, false)
			};
		}

		private bool
		_equalPartNameConfig(List<NameComponent> toCompare)
		{
			bool result = true;

			// Order matters: lists of different length, or with the same components in another
			// order, compare as not equal.
			if (PartNameConfig.Count == toCompare.Count)
			{
				for (int i = 0; i < toCompare.Count; ++i)
				{
					if (PartNameConfig[i].IsDifferentFrom(toCompare[i]))
					{
						result = false;

						break;
					}
				}
			}
			else
			{
				result = false;
			}

			return result;
		}
	}
}
