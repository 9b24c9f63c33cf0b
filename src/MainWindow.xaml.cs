using System.Windows;

namespace Conversions
{
    public partial class App : Application
    {
    }
}
