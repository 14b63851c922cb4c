namespace SoftRepairTool
{
    using System;
    using System.Windows.Forms;

    using SoftRepairTool.ToolUI;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ToolStore());
        }
    }
}
