/*
 * Plain data holder with four string properties: the E1 and E2 values and the matching E1 and E2
 * user IDs.
 */
using System.Windows.Forms;

namespace DRANOZA.Snippet.UserControls.Model
{
    // 绑定页面主校表数据
    public class MainFieldCKBindDataModel
    {
        public string E1Value { get; set; }
        public string E2Value { get; set; }
        public string E1UserID { get; set; }
        public string E2UserID { get; set; }
    }
}
