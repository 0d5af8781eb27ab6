/*
 * Drives a dialog that fixes parts of one fix type. It works on deep copies of the parts, lets the
 * user apply one value to all of them, zooms the model view to the part picked in the list, and
 * hands the copies to the exporter on submit. Both commands report that they can always execute.
 */
using Core;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Core.FenneVan
{
	public class PartFixVM : INotifyBase
	{
        #region Fields

        ICommand _submitCommand;

        ICommand _setAllCommand;

        FixTypeCLI _fixType;

        /// <summary>
        /// Edits made through the dialog land on these copies, not on the parts the caller passed
        /// in.
        /// </summary>
        ObservableCollection<PartVM> _sandBoxedParts;

        int _selectedIndex;

        string _setAllValue;

        TeklaExportCLI _exporter;

        #endregion Fields

        #region Constructors

        public PartFixVM(TeklaExportCLI exporter, FixTypeCLI fixType, List<PartVM> toFix)
        {
            _exporter = exporter;
            _fixType = fixType;
            _sandBoxedParts = _populateSandBox(toFix);
            // -1 means nothing is selected.
            _selectedIndex = -1;
            _submitCommand = new BTSimpleCommand(_submit_Executed, _submit_CanExecute);
            _setAllCommand = new BTSimpleCommand(_setAll_Executed, _setAll_CanExecute);
        }

        #endregion Constructors

        #region Properties

        public ObservableCollection<PartVM> SandboxedParts
        {
            get
            {
                return _sandBoxedParts;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                // The view zooms only when the index changes and falls inside the list; -1 or an
                // out-of-range index is just stored. An entry that is not a TeklaPartVM reaches
                // ZoomToPart as null, which ignores it.
                if (_selectedIndex != value)
                {
                    _selectedIndex = value;
                    if (value >= 0 &&
                        _selectedIndex < _sandBoxedParts.Count)
                    {
                        TeklaStructuresVisualizationCLI.ZoomToPart(_sandBoxedParts[_selectedIndex] as TeklaPartVM);
                    }
                }
            }
        }

        /// <summary>
        /// The value is stored without validation or change notice; the target radius property
        /// validates it when SetAll copies it across.
        /// </summary>
        public string SetAllValue
        {
            get
            {
                return _setAllValue;
            }
            set
            {
                _setAllValue = value;
            }
        }

        public ICommand SetAll
        {
            get
            {
                return _setAllCommand;
            }
        }

        public ICommand Submit
        {
            get
            {
                return _submitCommand;
            }
        }

        #endregion Properties

        #region Methods

        #region Private methods

        ObservableCollection<PartVM> _populateSandBox(IEnumerable<PartVM> toFix)
        {
            ObservableCollection<PartVM> sandboxedParts = new ObservableCollection<PartVM>();

            // Each entry is cast to TeklaPartVM and deep-copied, so an entry of any other PartVM
            // type throws InvalidCastException.
            foreach (TeklaPartVM pvm in toFix)
            {
                sandboxedParts.Add(new TeklaPartVM(pvm));
            }

            return sandboxedParts;
        }

        bool _submit_CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Models the sandboxed parts again with their fixes, then raises the exporter's
        /// FixComplete.
        /// </summary>
        void _submit_Executed()
        {
            _exporter.ModelFixes(_sandBoxedParts);
        }

        bool _setAll_CanExecute(object parameter)
        {
            return true;
        }

        void _setAll_Executed()
        {
            // A Profile fix sets the corner radius text on each copy's profile, and a Contours fix
            // makes every contour a rounding with the given radius. Any other fix type does
            // nothing.
            switch (_fixType)
            {
                case FixTypeCLI.Profile:
                    PartFixer.SetAllProfileFix(_sandBoxedParts, _setAllValue);
                    break;
                case FixTypeCLI.Contours:
                    PartFixer.SetAllContourFix(_sandBoxedParts, _setAllValue);
                    break;
            }
        }

        #endregion

        #endregion Methods

    }

}
