/*
 * Carries one record's values as settable properties with no logic, so nothing here checks or
 * relates them.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DalveDex.APP.classes.interfaces
{
	public class Acesso
	{
		public long ID { get; set; }
		/// <summary>
		/// Unlike the DateTime properties below, data is an int.
		/// </summary>
		public int data { get; set; }
		public string usuario { get; set; }
		public string sessao { get; set; }
		public string chave { get; set; }
		public string path { get; set; }
		public string versao { get; set; }
		public DateTime data_dispositivo { get; set; }
		public DateTime data_update { get; set; }
		public DateTime data_arquivo { get; set; }
		public int status { get; set; }
	}
}
