using System.Windows;

namespace CategoryOnGrid
{
    public partial class App : Application
    {
    }
}
