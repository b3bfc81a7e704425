/*
 * Help form: on load it takes its text from Repository.ModelAdapter.ToModel for m_fmHelper and
 * shows it in the read-only box; Escape closes it.
 */
using System;
using System.Windows.Forms;

namespace UHFReader
{
  public partial class fmHelper : Form
  {
    public fmHelper()
    {
      InitializeComponent();
    }
    ModelForUI.UHF.m_fmHelper ui = new ModelForUI.UHF.m_fmHelper(); 
    private void fmHelper_Load(object sender, EventArgs e)
    {
      ui = Repository.ModelAdapter.ToModel<ModelForUI.UHF.m_fmHelper>();

      this.txtHelp.Text = ui.txtHelp; 
    }

    private void fmHelper_KeyDown(object sender, KeyEventArgs e)
    {
      if (Keys.Escape == e.KeyCode)
      {
        this.Close();
      }
    }

  }
}
