using CALTARIX;
using CALTARIX.Componentes.Forms;
using CALTARIX.Estruturas.Collections;
using CALTARIX.Exceptions.Collections;
using CALTARIX.Formularios;
using CALTARIX.IO;
using CALTARIX.Utilidades.Extensions;
using BriveVan.Botoes;
using BriveVan.Componentes.Formularios;
using BriveVan.Controles;
using BriveVan.Controles.Especificos;
using BriveVan.Extensions.Data;
using BriveVan.Extensions.WinForms.Colunas;
using BriveVan.Extensions.WinForms.Grids;
using BriveVan.Formularios;
using BriveVan.MVC;
using BriveVan.MVC.Controle;
using BriveVan.MVC.Modelo;
using BriveVan.Negocios;
using BriveVan.Negocios.Classes.Configuracoes.Troca_Licencas;
using BriveVan.Negocios.Estoque.Estoque;
using BriveVan.Negocios.Estoque.Estoque.Padroes;
using BriveVan.Negocios.Estoque.Produto;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Negocios.Financeiro.a_Receber_a_Pagar.PLC;
using BriveVan.Negocios.Navegacoes;
using BriveVan.Properties;
using BriveVan.Propriedades;
using BriveVan.Propriedades.Dados;
using BriveVan.Propriedades.Enumeradores;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Entrada_Documentos
{
	public class Entrada_Documentos_Remessa_Briridor
	{
		/// <summary>
		/// This is the only stored value in the row. It is not derived from Remessa, so replacing
		/// Remessa leaves it unchanged and the caller must set it.
		/// </summary>
		public decimal Disponivel { get; set; }
		public string Nota => Remessa.Nota;
		public DateTime Emissao => Remessa.Emissao;
		public decimal Quantidade => Remessa.Quantidade;
		public decimal Pendente => Remessa.Pendente;
		/// <summary>
		/// These getters read Remessa with no null check, unlike the returned-item row, so
		/// assigning null makes every shipment column throw.
		/// </summary>
		public Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Remessa Remessa { get; set; } = new Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Remessa();
	}
}
