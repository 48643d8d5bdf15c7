// Stand-in for MaterialDesignThemes: a card, a content control drawn as a raised panel.
using System.Windows.Controls;

namespace MaterialDesignThemes.Wpf
{
    public class Card : ContentControl
    {
    }
}
