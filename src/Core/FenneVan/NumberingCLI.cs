/*
 * Runs Tekla numbering on parts only when it is needed. Numbering must be enabled in the settings,
 * the part mark must be an enabled part-name component, and at least one part must be out of date.
 * A setting decides whether the user is asked first or numbering runs at once.
 */
using Core;

using System;
using System.Collections;
using System.Collections.Generic;

using Tekla.Structures.Model.Operations;

namespace Core.FenneVan
{
    public partial class NumberingCLI
    {
        #region Methods

        #region Public methods

        public static void Perform(IList parts)
        {
            // The checks run in order and stop at the first false one, so a null list does nothing
            // and the model is only queried after both settings checks pass. When the prompt is
            // shown, only a Yes answer runs numbering.
            if (parts != null &&
                TeklaSettingsManagerCLI.Instance.Settings().IsNumberingEnabled &&
                _isPartMarkNameComponentSelected() &&
                !_isUpToDate(parts))
            {
                if(TeklaSettingsManagerCLI.Instance.Settings().PromptBeforeNumbering)
                {
                    if(System.Windows.Forms.MessageBox.Show("Numbering is not up-to-date.\r\nWould you like to perform numbering?",
                                                            "Perform Numbering",
                                                            System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        _run();
                    }
                }
                else
                {
                    _run();
                }
            }
        }

        public static void Perform(Tekla.Structures.Model.Part part)
        {
            List<Tekla.Structures.Model.Part> parts = new List<Tekla.Structures.Model.Part>();

            parts.Add(part);

            Perform(parts);
        }

        #region Private methods

        /// <summary>
        /// A null entry counts as out of date, and the loop stops at the first part that is not up
        /// to date. An empty list counts as up to date.
        /// </summary>
        static bool _isUpToDate(IList parts)
        {
            bool result = true;

            foreach (Tekla.Structures.Model.Part part in parts)
            {
                if (part != null &&
                    Operation.IsNumberingUpToDate(part))
                {
                    continue;
                }
                
                result = false;

                break;
            }

            return result;
        }

        static bool _isPartMarkNameComponentSelected()
        {
            foreach (NameComponent component in TeklaSettingsManagerCLI.Instance.Settings().PartNameConfig)
            {
                if (component.Type == NameComponentType.PartMark && component.IsEnabled)
                {
                    return true;
                }
            }

            return false;
        }


        #endregion Private methods

        #endregion

        #endregion Methods

    }

}
