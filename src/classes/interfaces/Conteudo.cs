/*
 * Pairs two string properties, usuario and conteudo, with no logic or validation.
 */
using System.Data.SQLite;
using System.Windows.Forms;

namespace DalveDex.APP.classes.interfaces
{
	public class Conteudo
	{
		public string usuario { get; set; }
		public string conteudo { get; set; }
	}
}
