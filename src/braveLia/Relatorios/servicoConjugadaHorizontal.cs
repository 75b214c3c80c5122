/*
 * Lays out a landscape report whose group footer shows municipal registration, service total and
 * ISS value from bound data fields; InitializeComponent in the designer part builds the sections
 * and attaches these event handlers.
 */
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace braveLia.Relatorios
{
	public partial class servicoConjugadaHorizontal : DataDynamics.ActiveReports.ActiveReport3
	{
		
		/// <summary>
		/// Without InitializeComponent the report has no sections, controls or data source.
		/// </summary>
		public servicoConjugadaHorizontal()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void detail_Format(object sender, EventArgs e)
		{
            System.Web.UI.Page p = new System.Web.UI.Page();
		}

		private void groupFooter1_Format(object sender, EventArgs e)
		{
		}

		private void detail_BeforePrint(object sender, EventArgs e)
		{
		}

		private void pageHeader_Format(object sender, EventArgs e)
		{

		}

		private void groupFooter1_Format_1(object sender, EventArgs e)
		{
			
		}
	}
}
