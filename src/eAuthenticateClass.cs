/*
 * Starts the loader's main form and blocks until it closes.
 */
using System.Windows.Forms;



class eAuthenticateClass
{
    [System.STAThread]
    static void Main()
    {
        MyAppFunction();
    }

    public static void MyAppFunction()
    {
        RalteNex.MainForm myForm = new RalteNex.MainForm();
        Application.Run(myForm);
    }

}
