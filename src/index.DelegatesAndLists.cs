/*
 * Declares private delegate types and static fields for the index form; the static fields belong
 * to the type and are shared by every instance of the form.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using velvolio.entity;

namespace velvolio
{
    public partial class index : Form
    {
        private delegate void DAppedPrescriptionContent(DataTable dt);
        private delegate void DeleIsHideZhuSheKa(int i);
        private delegate void RpttextContentAppend(int drugtype, int id, string medicineText, string dosage);
        private static index instance = null;
        /// <summary>
        /// Created once per type, so entries persist across form instances until removed.
        /// </summary>
        private static List<CalculatePrice> listPrint = new List<CalculatePrice>();
        private static List<string> listInjection = new List<string>();
    }
}
