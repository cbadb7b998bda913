/*
 * Holds a formula name and its description; Inicializar_Componentes binds a list of these to the
 * formulas grid, whose columns read Nome and Descricao.
 */
namespace BriveVan.Consultas._SQLQuery;
  

        public partial class frmDocumento_SQL_Editor : DevExpress.XtraEditors.XtraForm
        {
      private class Formulas
      {
          public string Nome { get; set; } = string.Empty;
          public string Descricao { get; set; } = string.Empty;
          public Formulas(string nome, string desc)
          {
              Nome = nome;
              Descricao = desc;
          }
      }
      }
