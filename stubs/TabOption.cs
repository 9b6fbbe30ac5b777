// Stand-ins for DataLayer.WebControls' tab controls, which no registry serves: the code only
// declares them and never calls them, so they are plain containers.
using System.Web.UI.WebControls;

namespace DataLayer.WebControls
{
    public class TabOptionWebControls : Panel
    {
    }

    public class TabOptionItem : Panel
    {
    }
}
