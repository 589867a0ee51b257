/*
 * Being a struct, each assignment or collection read yields an independent copy.
 */
namespace ExamsDataReport
{
    public struct Plots_by_Sample_Class
    {
        public string setting_ID;
        public bool firstPlot;
        public int endIndex;
    }
}
