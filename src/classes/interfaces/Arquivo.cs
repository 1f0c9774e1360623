/*
 * Holds one record's values in settable properties with no checks; id is lowercase here, whereas
 * Acesso names its long ID.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DalveDex.APP.classes.interfaces
{
	public class Arquivo
	{
		public long id { get; set; }
		public string codigo { get; set; }
		public DateTime data { get; set; }
		public string nome { get; set; }
		public string hash { get; set; }
		public DateTime data_update { get; set; }
	}
}
