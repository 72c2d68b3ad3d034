/*
 * WPF user control whose visual content comes from its accompanying XAML markup.
 */
using System.Windows.Controls;

namespace ObbeVo.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Views;

public partial class NumberingPartSelectionView : UserControl
{
    public NumberingPartSelectionView()
    {
        // Builds the XAML-defined element tree; named elements stay null until this runs.
        InitializeComponent();
    }
}
