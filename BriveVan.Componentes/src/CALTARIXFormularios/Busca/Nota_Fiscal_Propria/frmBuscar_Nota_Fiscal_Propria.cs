using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Nota_Fiscal_Propria
{
    /// <summary>
    /// Picks one or several own invoices (sales or import) of a branch, or of every branch when none is given; Apenas_Autorizadas
    /// lists only the authorized ones (rows Pkey, Serie, Numero, Emissao, Destinatario, Total of sp_frmBuscar_Nota_Fiscal_Propria_Carregar).
    /// </summary>
    public class frmBuscar_Nota_Fiscal_Propria : _frmBuscar_Grid
    {
        public List<clsNota_Fiscal_Propria> Notas_Selecionadas =>
            Linhas_Selecionadas.Select(r => new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual) { Pkey = Valor(r, "Pkey"), Numero = Valor(r, "Numero") }).ToList();

        public frmBuscar_Nota_Fiscal_Propria(clsFilial filial, bool Multi_Selecao, bool Apenas_Autorizadas) : base(Multi_Selecao)
        {
            Text = "Notas Fiscais";
            Load += (s, e) =>
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_frmBuscar_Nota_Fiscal_Propria_Carregar");
                objSP.Adicionar_Parametro("@filial_id", SqlDbType.Char, filial == null ? (object)DBNull.Value : filial.ID, false);
                objSP.Adicionar_Parametro("@apenas_autorizadas", SqlDbType.Bit, Apenas_Autorizadas, false);

                CALTARIX_Carregar(null, objSP, "Serie", "Série", "Numero", "Número", "Emissao", "Emissão", "Destinatario", "Destinatário", "Total", "Total");
            };
        }
    }
}
