
/*
 * Controls which items a WPF CollectionViewSource shows, according to a chosen FilterStateType,
 * and supplies the heading text and action-panel flag for that state. Setting State or calling
 * Refresh stores the state and hooks the matching filter handler onto the source. It then raises
 * change notifications for IsActionPanel, Message and State. Each handler accepts an item only
 * when it is a PartVM whose status type matches; for the failure states the fix kind must also be
 * in a given list.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Core.FenneVan
{
  public class FilterVM : INotifyBase
  {
    private FilterStateType _state;

    private CollectionViewSource _cvs;

    public FilterVM(CollectionViewSource cvs)
    {
      _cvs = cvs;
    }

    public FilterStateType State
    {
      get
      {
        return _state;
      }
      set
      {
        // Assigning the current state again does nothing. Refresh is the way to reapply a filter.
        if (_state != value)
        {
          _setState(value);
        }
      }
    }

    public string Message
    {
      get
      {
        // Any state not handled below keeps this fallback text.
        string toReturn = "Message Error";
        switch (_state)
        {
          case FilterStateType.Fix:
          {
            toReturn = "User input required to transfer:";
            break;
          }
          case FilterStateType.Review:
          {
            toReturn = "Eyes on review required to approve transfer:";
            break;
          }
          case FilterStateType.Remove:
          {
            toReturn = "Failed during the transfer process:";
            break;
          }
          case FilterStateType.Success:
          {
            toReturn = "Ready for transfer:";
            break;
          }
          case FilterStateType.Invalid:
          {
            toReturn = "Incompatible with the Dragon or the transfer process:";
            break;
          }
          case FilterStateType.All:
          {
            toReturn = "Selected for transfer:";
            break;
          }
        }
        return toReturn;
      }
    }

    public bool IsActionPanel
    {
      get
      {
        // True only for Fix and Review, the two states that ask the user to act.
        return _state == FilterStateType.Fix || _state == FilterStateType.Review;
      }
    }

    public void Refresh(FilterStateType toSet)
    {
      // Clears the view's predicate, then sets the state even when it is unchanged, so the filter
      // is applied again.
      _cvs.View.Filter = null;
      _setState(toSet);
    }

    private void _applyFilter()
    {
      switch (_state)
      {
        case FilterStateType.Fix:
        {
          _cvs.Filter += _filterFailedFix;
          break;
        }
        case FilterStateType.Review:
        {
          _cvs.Filter += _filterReview;
          break;
        }
        case FilterStateType.Remove:
        {
          _cvs.Filter += _filterFailedRemove;
          break;
        }
        case FilterStateType.Success:
        {
          _cvs.Filter += _filterSuccess;
          break;
        }
        case FilterStateType.Invalid:
        {
          _cvs.Filter += _filterInvalid;
          break;
        }
        case FilterStateType.All:
        {
          // All shows every item by clearing the view's predicate instead of adding a handler.
          _cvs.View.Filter = null;
          break;
        }
      }
    }

    private void _filterFailedRemove(object sender, FilterEventArgs e)
    {
      // Failed parts whose fix kind is None.
      e.Accepted = _includePartInFilter(e.Item as PartVM, ExportStatusTypeCLI.Failure, new FixTypeCLI[] { FixTypeCLI.None });
    }

    private void _filterFailedFix(object sender, FilterEventArgs e)
    {
      // Failed parts whose fix kind is Profile or Contours.
      e.Accepted = _includePartInFilter(e.Item as PartVM, ExportStatusTypeCLI.Failure, new FixTypeCLI[] { FixTypeCLI.Profile, FixTypeCLI.Contours });
    }

    private void _filterReview(object sender, FilterEventArgs e)
    {
      // The empty fix list means any Warning part passes, whatever its fix kind.
      e.Accepted = _includePartInFilter(e.Item as PartVM, ExportStatusTypeCLI.Warning, new FixTypeCLI[0]);
    }

    private void _filterInvalid(object sender, FilterEventArgs e)
    {
      e.Accepted = _includePartInFilter(e.Item as PartVM, ExportStatusTypeCLI.Invalid, new FixTypeCLI[0]);
    }
    private void _filterSuccess(object sender, FilterEventArgs e)
    {
      e.Accepted = _includePartInFilter(e.Item as PartVM, ExportStatusTypeCLI.Export, new FixTypeCLI[0]);
    }

    /// <summary>
    /// An item that is not a PartVM arrives as null through "as" and is rejected. An empty fixTypes
    /// list lets the status alone decide; otherwise the part's Fix must equal one of the entries.
    /// For example, with Failure and {Profile, Contours}, a Failure/Contours part gives true and a
    /// Failure/None part gives false.
    /// </summary>
    private bool _includePartInFilter(PartVM part, ExportStatusTypeCLI status, params FixTypeCLI[] fixTypes)
    {
      if (part != null && part.Status.Type == status)
      {
        if (fixTypes.GetLength(0) == 0)
        {
          return true;
        }
        FixTypeCLI[] fixTypeCLIArray = fixTypes;
        for (int i = 0; i < fixTypeCLIArray.Length; i++)
        {
          FixTypeCLI fixVal = fixTypeCLIArray[i];
          if (part.Status.Fix == fixVal)
          {
            return true;
          }
        }
      }
      return false;
    }

    private void _setState(FilterStateType value)
    {
      // The state is stored before _applyFilter because that method reads it. Notifications come
      // last so bindings read the new Message and IsActionPanel.
      _state = value;
      _applyFilter();
      this.OnPropertyChanged("IsActionPanel");
      this.OnPropertyChanged("Message");
      this.OnPropertyChanged("State");
    }
  }
}
