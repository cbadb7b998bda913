/*
 * Wraps a CALTARIXPersistencia_Single so the user can pick one incoming invoice, either by typing
 * its number and pressing ENTER or by opening a search form with F3. Each lookup goes through
 * _Procurar, which runs one stored procedure either by primary key or by number plus the supplier
 * in CALTARIX_Fornecedor_ID. The Procurar handler fills the event's key, code and description from
 * the found row, while CALTARIX_Nota_Fiscal_Entrada_ID loads the inner control directly from a
 * key. CALTARIX_Fiin_ID is set on each successful load and reset when a lookup fails or the inner
 * control raises CALTARIX_Descarregar.
 */
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Util;

using BriveVan.Global;

using CALTARIX.Extensions;

using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Picks one incoming invoice by number. CALTARIX_Fiin_ID holds the numeric id of the loaded
    /// invoice, or int.MinValue when none is loaded.
    /// </summary>
    public class CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single : UserControl
    {
        private System.ComponentModel.IContainer components;
        private CALTARIXPersistencia.CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Nota;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CALTARIX_Fornecedor_ID { get; set; } = string.Empty;

        /// <summary>
        /// Set only from the fiin_id column of a loaded row.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CALTARIX_Fiin_ID { get; private set; } = int.MinValue;

        /// <summary>
        /// All-digit invoice numbers are left-padded with zeros to this width, so "123" becomes
        /// "0000000123". This matches CALTARIX_Codigo_MaxLength.
        /// </summary>
        private const int cntTamanho_Numero = 10;

        public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single
        {
            get
            {
                return this.CALTARIXPersistencia_Single_Nota;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CALTARIX_Nota_Fiscal_Entrada_ID
        {
            get
            {
                if (DesignTimeHelper.IsInDesignMode(this) == true)
                {
                    return string.Empty;
                }

                return this.CALTARIXPersistencia_Single_Nota.CALTARIX_Chave_Primaria;
            }
            set
            {
                if (DesignTimeHelper.IsInDesignMode(this) == true)
                {
                    return;
                }

                // Reset first, so a blank key or an unmatched key leaves no id from the previous
                // invoice.
                this.CALTARIX_Fiin_ID = int.MinValue;

                if (value.IsNullOrWhiteSpace() == true)
                {
                    // A blank key loads an empty code, description and key instead of calling
                    // CALTARIX_Limpar.
                    this.CALTARIXPersistencia_Single_Nota.CALTARIX_Carregar(string.Empty, string.Empty, string.Empty);
                }
                else
                {
                    // Looks up by key only, with no supplier parameter, so any invoice key loads
                    // regardless of CALTARIX_Fornecedor_ID.
                    var dtResultado = this._Procurar(value.Trim(), string.Empty, string.Empty);

                    if (dtResultado != null && dtResultado.Rows.Count > 0)
                    {
                        this.CALTARIX_Fiin_ID = Convert.ToInt32(dtResultado.Rows[0]["fiin_id"]);
                        this.CALTARIXPersistencia_Single_Nota.CALTARIX_Carregar(dtResultado.Rows[0]["fiin_code"].ToString(), _Descricao(dtResultado.Rows[0]), dtResultado.Rows[0]["fiin_pkey"].ToString());
                    }
                    else
                    {
                        // A key with no row, or a query error for which _Procurar returned null,
                        // clears the inner control.
                        this.CALTARIXPersistencia_Single_Nota.CALTARIX_Limpar();
                    }
                }
            }
        }

        public bool CALTARIX_Carregado
        {
            get
            {
                return this.CALTARIXPersistencia_Single_Nota.CALTARIX_Carregado;
            }
        }

        public bool CALTARIX_ReadOnly
        {
            get
            {
                return this.CALTARIXPersistencia_Single_Nota.CALTARIX_ReadOnly;
            }
            set
            {
                this.CALTARIXPersistencia_Single_Nota.CALTARIX_ReadOnly = value;
            }
        }

        public CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single()
        {
            this.InitializeComponent();

            this.Inicializar_Componentes();

            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Procurar += (CALTARIXPersistencia_Single_Nota_CALTARIX_Procurar);
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Descarregar += ((s, e) => this.CALTARIX_Fiin_ID = int.MinValue);
        }

        /// <summary>
        /// Resolves the code typed or searched in the inner control. ENTER searches by number and
        /// supplier, F3 opens the search form, and any other origin leaves drResultado null and
        /// ends in the clearing branch.
        /// </summary>
        private void CALTARIXPersistencia_Single_Nota_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            DataRow drResultado = null;

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // parse da Nota
                var sNota = e.Codigo.Trim();

                // Only all-digit input is padded, so "A12" is kept as typed.
                // CALTARIX_Completar_Zeros is false, which means the padding happens only here.
                if (Regex.IsMatch(sNota, @"^\d+$") == true)
                {
                    sNota = sNota.PadLeft(CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single.cntTamanho_Numero, '0');
                }

                // Blank input skips the search, since the digit pattern needs at least one digit
                // and nothing was padded.
                if (sNota.IsNullOrWhiteSpace() == false)
                {
                    // carregar vínculo completo (Nota + Emitente + Tipo Nota)
                    var dtResultado = this._Procurar(string.Empty, sNota, this.CALTARIX_Fornecedor_ID);

                    // One match is taken directly. Several matches, such as the same number in
                    // different series, open the search form prefilled with the padded number. A
                    // null table means _Procurar already reported an error, so no warning is
                    // shown.
                    if (dtResultado != null && dtResultado.Rows.Count == 1)
                    {
                        drResultado = dtResultado.Rows[0];
                    }
                    else if (dtResultado != null && dtResultado.Rows.Count > 1)
                    {
                        // permite mais de uma Nota - refinar a Série
                        drResultado = this._Exibir_Busca(sNota);
                    }
                    else if (dtResultado != null)
                    {
                        // The warning mentions the supplier only when CALTARIX_Fornecedor_ID is
                        // set, because only then was the search narrowed by it.
                        GlobalUtil.Mensagem.Exibir_Aviso("Nota fiscal de entrada " + sNota + " não encontrada" + (!this.CALTARIX_Fornecedor_ID.IsNullOrWhiteSpace() ? " para o fornecedor do título" : string.Empty) + ".");
                    }
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                // busca interativa (abre o Formulário Filtro)
                drResultado = this._Exibir_Busca(string.Empty);
            }

            // A found row supplies the key, code and description through e. A null result resets
            // the id and clears the inner control, also after the not-found warning or a cancelled
            // search.
            if (drResultado != null)
            {
                this.CALTARIX_Fiin_ID = Convert.ToInt32(drResultado["fiin_id"]);

                e.Chave_Primaria = drResultado["fiin_pkey"].ToString();
                e.Codigo = drResultado["fiin_code"].ToString();
                e.Descricao = _Descricao(drResultado);
            }
            else
            {
                this.CALTARIX_Fiin_ID = int.MinValue;
                this.CALTARIXPersistencia_Single_Nota.CALTARIX_Limpar();
            }
        }

        /// <summary>
        /// Both parts are trimmed; for fiin_type "1 " and a blank emitente the text is "Série 1,
        /// (sem emitente)".
        /// </summary>
        private static string _Descricao(DataRow drNota)
        {
            var sEmitente = drNota["emitente"].ToString().Trim();

            return "Série " + drNota["fiin_type"].ToString().Trim() + ", " + (!sEmitente.IsNullOrWhiteSpace() ? sEmitente : "(sem emitente)");
        }

        /// <summary>
        /// Abre o Formulário Filtro Nota Fiscal Entrada e devolve o DataRow da Nota selecionada (ou null se cancelado / sem Nota).
        /// </summary>
        /// <param name="sNumero">Nota pré-preenchido como Filtro</param>
        private DataRow _Exibir_Busca(string sNumero)
        {
            // The form hands back only a primary key, so the full row is reloaded by key. The
            // supplier and sNumero are passed to the form as filters.
            var objFormularios = new CALTARIXFormularios.CALTARIXFormularios();
            string sChavePrimaria;

            // A cancel or an empty key both return null, which the caller treats as no selection.
            if (objFormularios.CALTARIX_Exibir_Buscar_Nota_Fiscal_Entrada(out sChavePrimaria, this.CALTARIX_Fornecedor_ID, sNumero, true) == false || sChavePrimaria.IsNullOrWhiteSpace())
            {
                return null;
            }

            // carregar o DataRow completo (Nota + Emitente + Tipo Nota) pela Chave Primária
            var dtResultado = this._Procurar(sChavePrimaria, string.Empty, string.Empty);

            return (dtResultado != null && dtResultado.Rows.Count > 0) ? dtResultado.Rows[0] : null;
        }

        private System.Data.DataTable _Procurar(string sChave, string sNumero, string sFornecedor)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                var objStored_Procedure = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Nota_Fiscal_Entrada_Carregar");

                // procurar pela Chave Primária
                if (sChave.IsNullOrWhiteSpace() == false)
                {
                    objStored_Procedure.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, sChave);
                }
                // procurar pela Nota + Fornecedor
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.VarChar, sNumero);
                    objStored_Procedure.Adicionar_Parametro("@fiin_dist_fkey", System.Data.SqlDbType.Char, sFornecedor);
                }

                objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Static);

                return objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
                return null;
            }
            finally
            {
                // Closes the connection on success and on error, but only when it reached the Open
                // state.
                if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Turns off the designer's Auto_Tab. Zero completion stays off because this class pads
        /// numbers itself in the Procurar handler.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Auto_Tab = false;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Permitir_F3 = true;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Completar_Zeros = false;
        }

        /// <summary>
        /// Clears only the inner control; CALTARIX_Fiin_ID goes back to int.MinValue through the
        /// CALTARIX_Descarregar handler if the inner control raises that event.
        /// </summary>
        public void Limpar()
        {
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Limpar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. A CALTARIX_Codigo_MaxLength of 10 matches cntTamanho_Numero, so a
        /// padded number fits the code box.
        /// </summary>
        private void InitializeComponent()
        {
            this.CALTARIXPersistencia_Single_Nota = new CALTARIXPersistencia.CALTARIXPersistencia_Single();
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Single_Nota
            // 
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Auto_Tab = true;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Chave_Primaria = "";
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Codigo = "";
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Codigo_MaxLength = 10;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Codigo_Size = 11;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Completar_Zeros = false;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Descricao = "";
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Permitir_F3 = true;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_ReadOnly = false;
            this.CALTARIXPersistencia_Single_Nota.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CALTARIXPersistencia_Single_Nota.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Single_Nota.Name = "CALTARIXPersistencia_Single_Nota";
            this.CALTARIXPersistencia_Single_Nota.Size = new System.Drawing.Size(558, 25);
            this.CALTARIXPersistencia_Single_Nota.TabIndex = 0;
            // 
            // CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Single_Nota);
            this.Name = "CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single";
            this.Size = new System.Drawing.Size(558, 25);
            this.ResumeLayout(false);
        }
    }
}
