/*
 * Builds the Domínio import records for incoming third-party fiscal documents of one branch and
 * date range, adding them to the shared objDominio.Registro_0000 tree. The main routine runs one
 * header query. For each document it loads the full note object and emits the records it needs:
 * participant (0020/0021/0030), product (0100/0120), group (0160), account (0200) and cost-center
 * (0230/0240), each added only when its key is not already present. It then builds a 1000 record
 * with its children. Per-item tax values are summed by AcumularImposto into ImpostoAcumulado
 * buckets, which AdicionarRegistro1020Acumulado turns into 1020 records once AdicionarRegistro1030
 * has written each item. ValidarImposto_GerarLog then compares the 1020 totals with the document
 * total and logs any difference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace BriveVan.Objetos.DOMINIO
{
    /// <summary>
    /// Groups static routines that hold no instance state; all data flows through the objConexao
    /// and objDominio arguments and the records added to them.
    /// </summary>
    public class clsIDominio_Nota_Terceiros_Antes_de_Segmentar
    {

        /// <summary>
        /// Gera os registros do Domínio para as notas fiscais de terceiros da filial no período informado
        /// </summary>
        private static void clsIDominio_Nota_Terceiros(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.Dominio.Std.BLC_Dominio objDominio, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final)
        {
            // The header query returns one row per incoming document of the branch whose entry
            // date falls in the range. Each row carries a type label, participant data, header
            // totals, per-document sums of item credits and the cash-flow account of the linked
            // payable. Every column later read from drNota must stay in this select list.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT fiin_fimo_fkey, ");
            // The CASE maps the model key to a type label, and the code below checks only
            // 'TRANSPORTE' (for 0030) and 'SERVICOS' (for SPED_Genero). SQL takes the first
            // matching WHEN, so '28', which is listed under both SERVICOS and CONTA_CONSUMO,
            // yields 'SERVICOS'. Keys in no list give 'NAO_IDENTIFICADO'.
            sql.Append("CASE ");
            sql.Append("WHEN fiin_fimo_fkey IN('1', '01', '1B', '4', '04', '55', '65') THEN 'MERCADORIAS' ");
            sql.Append("WHEN fiin_fimo_fkey IN('3', '03', '3A', '3B', '21', '22', 'SV', '28') THEN 'SERVICOS'  ");
            sql.Append("WHEN fiin_fimo_fkey IN('7', '07', '8', '08', '08B', '09', '10', '11', '26', '27', '57', '67') THEN 'TRANSPORTE' ");
            sql.Append("WHEN fiin_fimo_fkey IN('13', '14', '15', '16', '31') THEN 'BILHETE_PASSAGEM' ");
            sql.Append("WHEN fiin_fimo_fkey IN('6', '06', '28', '29') THEN 'CONTA_CONSUMO' ");
            sql.Append("WHEN fiin_fimo_fkey IN('17', '18', '20', '23', '24', '25', '30') THEN 'OUTROS_DOCUMENTOS' ");
            sql.Append("ELSE 'NAO_IDENTIFICADO' ");
            sql.Append("END AS Tipo_Nota_Fiscal, ");
            sql.Append("    dist_stat, cust_stat, fiin_code, topa_pkey, fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            sql.Append("    dist_code, dist_upda_date, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            sql.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            sql.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            sql.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            sql.Append("    cafl_code, cafl_desc, cafl_classificacao, cafl_conta_contabil, ");
            // Each correlated subquery sums one credit column over the document's items. ISNULL
            // turns the NULL of a document without items into 0, so the later Convert.ToDecimal
            // calls on these columns always receive a number.
            sql.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            sql.Append("FROM Fiscal_Document_In ");
            sql.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            sql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            sql.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // The derived table collapses all payables linked to a document into one row, so the
            // LEFT JOIN cannot multiply document rows. It keeps the largest payable key and the
            // largest value of each cash-flow column, each taken independently. Documents with no
            // payable get NULLs here, which reach the account and cost-center steps as empty
            // strings.
            sql.Append("LEFT JOIN (SELECT topa_fiin_fkey, Max(topa_pkey) as topa_pkey , MAX(cafl_code) AS cafl_code, MAX(cafl_desc) AS cafl_desc, MAX(cafl_classificacao) AS cafl_classificacao, MAX(cafl_conta_contabil) AS cafl_conta_contabil FROM Account_ToPay INNER JOIN Cash_Flow ON topa_cafl_fkey = cafl_pkey  WHERE NOT topa_fiin_fkey IS NULL GROUP BY topa_fiin_fkey ) AS X_Fiin_Topa ON fiin_pkey = topa_fiin_fkey ");
            // Dates are embedded as text covering whole days: the start date becomes its 00:00:00
            // and the end date its 23:59:59, so BETWEEN includes every time on both end dates.
            sql.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Customer is LEFT JOINed, so cust_stat is NULL for supplier-only documents and the OR
            // then passes the row only when dist_stat is not 'EX'. A document with a customer
            // passes when either status differs from 'EX'.
            sql.Append("    AND (dist_stat<>'EX' or cust_stat<>'EX') ");
            // Documents whose model key is empty, '57' or 'SV' are left out of the run entirely.
            sql.Append("    AND fiin_fimo_fkey NOT IN ('','57','SV')");
            // The branch ID passes through EscaparSql, so a quote in it stays inside the literal.
            sql.AppendFormat("    AND fiin_site = '{0}'", EscaparSql(objFilialEspecifica.ID));

            DataSet dsNotas = objConexao.Carregar_DataSet(sql.ToString());

            // Each iteration builds the reference records one document needs and ends by adding
            // that document's 1000 record. If anything throws midway, the reference records
            // already added stay in objDominio, but no 1000 exists for that document.
            foreach (DataRow drNota in dsNotas.Tables[0].Rows)
            {
                string tipoNotaFiscal = drNota["Tipo_Nota_Fiscal"].ToString();

                // The note is loaded through its class so its items, emitter, referenced notes and
                // payable titles are available. The header row supplies totals and participant
                // data, and the object supplies per-item detail.
                clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNota.Pkey = drNota["fiin_pkey"].ToString();
                objNota.Carregar();

                string inscricao = string.Empty;
                string tipoParticipante = string.Empty;

                // An empty Cust_Pkey (a NULL turned into '' by ISNULL) means the participant is
                // the supplier; otherwise it is the customer. The inscription is the digits of the
                // document number, so '12.345/0001-9' gives '1234500019'. When there are no digits
                // it falls back to 'FOR' or 'CLI' plus the internal code, e.g. 'FOR77'.
                // tipoParticipante 'F' or 'C' then selects which loader fills 0020.
                if (drNota["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    inscricao = CALTARIX.Funcoes.Texto.Pegar_Numeros(drNota["dist_docu_01"].ToString());
                    if (inscricao == "")
                        inscricao = "FOR" + drNota["dist_code"].ToString();
                    tipoParticipante = "F";
                }
                else
                {
                    inscricao = CALTARIX.Funcoes.Texto.Pegar_Numeros(drNota["cust_docu_01"].ToString());
                    if (inscricao == "")
                        inscricao = "CLI" + drNota["cust_code"].ToString();
                    tipoParticipante = "C";
                }

                // PARTICIPANTE (0020 / 0021 / 0030)
                if (!objDominio.Registro_0000.Existe_Registro_0020(inscricao))
                {
                    CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020 obj0020 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020();

                    // objCliente is created for both participant kinds, but Carregar runs only for
                    // customers.
                    clsCliente objCliente = new clsCliente(null, objConexao);
                    objCliente.ID = drNota["Cust_Pkey"].ToString();
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(tipoParticipante, 1) == "C")
                    {
                        if (objCliente.Carregar())
                        {
                            obj0020.Inscricao = inscricao;
                            // Name fields are cleaned of special characters and then of accents.
                            // When the trade name is blank, the nickname becomes the first
                            // space-separated word of the cleaned company name, so 'ALFA COMERCIO
                            // LTDA' gives 'ALFA'.
                            obj0020.Razao_Social = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objCliente.Razao_Social));

                            if (objCliente.Fantasia.Trim() != "")
                                obj0020.Apelido = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objCliente.Fantasia));
                            else
                                obj0020.Apelido = obj0020.Razao_Social.Split(' ')[0].Trim();

                            // The country code is set only when both city and country are loaded.
                            // Customers take it from Codigo_Dominio, while the supplier branch
                            // below uses Codigo_BACEN.
                            if (objCliente.Endereco_Comercial.Cidade != null && objCliente.Endereco_Comercial.Cidade.Pais != null)
                                obj0020.Codigo_Pais = Convert.ToInt32(objCliente.Endereco_Comercial.Cidade.Pais.Codigo_Dominio);

                            obj0020.Inscricao_Estadual = objCliente.IE_RG;

                            // For customers, a blank or whitespace IBGE code becomes 999999, and
                            // any other code must be numeric for Convert.ToInt32. With no city,
                            // the field stays unset.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                obj0020.Codigo_Municipio = string.IsNullOrWhiteSpace(objCliente.Endereco_Comercial?.Cidade?.Codigo_IBGE)
                                    ? 999999
                                    : Convert.ToInt32(objCliente.Endereco_Comercial.Cidade.Codigo_IBGE);
                            }

                            obj0020.Inscricao_Suframa = objCliente.SUFRAMA;
                            obj0020.Endereco = objCliente.Endereco_Comercial.Logradouro;
                            obj0020.Numero_Endereco = CALTARIX.Funcoes.Texto.Pegar_Numeros(objCliente.Endereco_Comercial.Numero);
                            obj0020.Complemento = objCliente.Endereco_Comercial.Complemento;
                            obj0020.Bairro = objCliente.Endereco_Comercial.Bairro;
                            obj0020.Contribuinte_CPRB = false;
                            obj0020.CEP = objCliente.Endereco_Comercial.CEP;
                            // A participant counts as an ICMS contributor only when its state
                            // registration is non-blank and not 'ISENTO' after trimming and
                            // upper-casing, so 'isento ' also gives false. Trim is called on the
                            // registration, so it must not be null here.
                            obj0020.Contribuinte_ICMS = obj0020.Inscricao_Estadual.Trim() != "" && obj0020.Inscricao_Estadual.Trim().ToUpper() != "ISENTO";
                        }
                    }

                    // The supplier branch fills fields the customer branch leaves alone: UF, legal
                    // nature, tax regime, accounting account and registration date are set only
                    // here.
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(tipoParticipante, 1) == "F")
                    {
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = drNota["Dist_Pkey"].ToString();
                        if (objFornecedor.Carregar())
                        {
                            obj0020.Inscricao = inscricao;
                            obj0020.Razao_Social = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objFornecedor.Razao_Social));

                            if (objFornecedor.Fantasia.Trim() != "")
                                obj0020.Apelido = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objFornecedor.Fantasia));
                            else
                                obj0020.Apelido = obj0020.Razao_Social.Split(' ')[0].Trim();

                            if (objFornecedor.Endereco_Comercial.Cidade != null && objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                obj0020.Codigo_Pais = Convert.ToInt32(objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN);

                            obj0020.Inscricao_Estadual = objFornecedor.IE_RG;

                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                // Only an exactly empty IBGE code is skipped here. This branch has
                                // no 999999 fallback, so a skipped code leaves Codigo_Municipio at
                                // its default.
                                if (objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE != string.Empty)
                                    obj0020.Codigo_Municipio = Convert.ToInt32(objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE);
                            }

                            obj0020.Inscricao_Suframa = objFornecedor.SUFRAMA;
                            obj0020.Endereco = objFornecedor.Endereco_Comercial.Logradouro;
                            obj0020.Numero_Endereco = CALTARIX.Funcoes.Texto.Pegar_Numeros(objFornecedor.Endereco_Comercial.Numero);
                            obj0020.Complemento = objFornecedor.Endereco_Comercial.Complemento;
                            obj0020.Bairro = objFornecedor.Endereco_Comercial.Bairro;
                            obj0020.UF = objFornecedor.Endereco_Comercial.UF;
                            obj0020.Agropecuario = false;
                            obj0020.Natureza_Juridica = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020.TipoNaturezaJuridica.Empresa_Privada;
                            // Suppliers flagged Simples_Nacional are reported under the Simples
                            // regime; every other supplier is reported under the normal regime.
                            obj0020.Regime_Apuracao = objFornecedor.Simples_Nacional
                                ? CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020.TipoRegimeApuracao.Simples_Nacional
                                : CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020.TipoRegimeApuracao.Normal;
                            obj0020.Inscricao_Estadual_ST = "";
                            obj0020.Conta_Contabil = objFornecedor.Conta_Contabil;
                            // The registration date is day 1 of the start date's month, so a range
                            // starting mid-month still registers on the 1st. Products and accounts
                            // below use the same rule.
                            obj0020.Data_Cadastro = new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1);
                            obj0020.Contribuinte_CPRB = false;
                            obj0020.CEP = objFornecedor.Endereco_Comercial.CEP;
                            obj0020.Contribuinte_ICMS = obj0020.Inscricao_Estadual.Trim() != "" && obj0020.Inscricao_Estadual.Trim().ToUpper() != "ISENTO";
                        }
                    }

                    // A 0030 is made only for documents typed TRANSPORTE. It copies name, address,
                    // city, UF and registration from the 0020 just built, always uses the CNPJ
                    // inscription type, and stores the municipality code as text.
                    if (tipoNotaFiscal == "TRANSPORTE")
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0030 obj0030 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0030();
                        obj0030.Inscricao = obj0020.Inscricao;
                        obj0030.Razao_Social = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(obj0020.Razao_Social));
                        obj0030.Endereco = obj0020.Endereco;
                        obj0030.Codigo_Municipio = obj0020.Codigo_Municipio.ToString();
                        obj0030.UF = obj0020.UF;
                        obj0030.Inscricao_Estadual = obj0020.Inscricao_Estadual;
                        obj0030.Tipo_Inscricao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0030.TipoInscricao.CNPJ;
                        objDominio.Registro_0000.Registros_0030.Add(obj0030);
                    }

                    // The 0020 is added after its 0030, so the 0030 reads fields from a record
                    // that is not yet in the list.
                    objDominio.Registro_0000.Registros_0020.Add(obj0020);

                    // Change records are produced only when dist_upda_date falls within the range,
                    // compared by date alone. This distributor column is read for both participant
                    // kinds, and a NULL value makes Convert.ToDateTime throw.
                    DateTime dataAlteracao = Convert.ToDateTime(drNota["dist_upda_date"]);
                    if (dataAlteracao.Date >= dData_Inicio.Date && dataAlteracao.Date <= dData_Final.Date)
                    {
                        // The array fixes which fields produce 0021 records and in what order.
                        // Each value is then read from the finished 0020 by the switch below.
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado[] camposAlterados =
                        {
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Razao_Social,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Endereco,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Complemento,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Numero_Endereco,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Bairro,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Codigo_Municipio,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Codigo_Pais,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Inscricao_Estadual,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Inscricao_Suframa,
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Inscricao
                        };

                        foreach (CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado campo in camposAlterados)
                        {
                            string valorCampo = "";
                            switch (campo)
                            {
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Razao_Social:
                                    valorCampo = obj0020.Razao_Social ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Endereco:
                                    valorCampo = obj0020.Endereco ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Complemento:
                                    valorCampo = obj0020.Complemento ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Numero_Endereco:
                                    valorCampo = obj0020.Numero_Endereco ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Bairro:
                                    valorCampo = obj0020.Bairro ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Codigo_Municipio:
                                    // Codigo_Municipio and Codigo_Pais are nullable here. An unset
                                    // value gives '' and therefore no 0021 for that field.
                                    valorCampo = obj0020.Codigo_Municipio?.ToString() ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Codigo_Pais:
                                    valorCampo = obj0020.Codigo_Pais?.ToString() ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Inscricao_Estadual:
                                    valorCampo = obj0020.Inscricao_Estadual ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Inscricao_Suframa:
                                    valorCampo = obj0020.Inscricao_Suframa ?? "";
                                    break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.Inscricao:
                                    valorCampo = obj0020.Inscricao ?? "";
                                    break;
                            }

                            // Only non-blank fields qualify for a change record, and the previous
                            // value is always sent empty.
                            if (!string.IsNullOrWhiteSpace(valorCampo))
                            {
                                CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021 obj0021 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021();
                                obj0021.Data_Alteracao = dataAlteracao;
                                obj0021.Campo_Alterado = campo;
                                obj0021.Valor_Anterior_Alteracao = "";
                                obj0021.Valor_Posterior_Alteracao = valorCampo;
                                obj0020.Registros_0021.Add(obj0021);
                            }
                        }
                    }
                }

                // PRODUTOS (0100 / 0120), GRUPOS (0160) E CONTAS CONTÁBEIS (0200)
                foreach (clsNota_Fiscal_Terceiros_Item objItem in objNota.Itens_Nota)
                {
                    if (!objDominio.Registro_0000.Existe_Registro_0100(objItem.Produto.Codigo))
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100 obj0100 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100();
                        obj0100.Codigo_Produto = objItem.Produto.Codigo;
                        obj0100.Descricao_Produto = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objItem.Produto.Descricao));
                        obj0100.Codigo_NBM = "";
                        obj0100.Codigo_NCM = objItem.Produto.NCM;
                        obj0100.Codigo_NCM_Exterior = 0;
                        obj0100.Codigo_Barras = objItem.Produto.Codigo_GTIN;
                        obj0100.Codigo_Imposto_Importacao = 0;
                        // '11' is only the starting product group. When the accumulator lookup
                        // later in this document succeeds, the group of every product on the
                        // document is overwritten with the accumulator's group.
                        obj0100.Codigo_Grupo_Produtos = "11";
                        obj0100.Unidade_Medida = objItem.Unidade_Medida.ID;
                        obj0100.Unidade_Medida_Inventaria_Diferente = false;
                        obj0100.Tipo_Produto = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.TipoProduto.Outros;
                        obj0100.Tipo_Arma_Fogo = null;
                        obj0100.Descricao_Arma_Fogo = null;
                        obj0100.Tipo_Medicamento = null;

                        // Items whose CFOP ID is exactly '1.124' or '2.124' are never flagged as
                        // ISSQN services; any other item takes the product's own service flag.
                        if (objItem.CFOPP.ID == "1.124" || objItem.CFOPP.ID == "2.124")
                            obj0100.Servico_Tributado_ISSQN = false;
                        else
                            obj0100.Servico_Tributado_ISSQN = objItem.Produto.Eh_Servico;

                        obj0100.Codigo_Chassi_Veiculo = null;
                        obj0100.Valor_Unitario = 0;
                        obj0100.Quantidade_Inicial_Estoque = 0;
                        obj0100.Valor_Inicial_Estoque = 0;
                        // CST and the ICMS and IPI rates come from the item that first introduced
                        // the product, not from later items with the same product.
                        obj0100.Codigo_Situacao_Tributaria_ICMS = Convert.ToInt32(objItem.CST_ICMS.ID);
                        obj0100.Aliquota_ICMS = Convert.ToDecimal(objItem.ICMS_Aliquota);
                        obj0100.Aliquota_IPI = Convert.ToDecimal(objItem.IPI_Aliquota);
                        obj0100.Periodicidade_IPI = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.PeriodicidadeIPI.Mensal;
                        obj0100.Observacao = "";
                        obj0100.Exporta_Produto_DNF = false;
                        obj0100.Ex_TIPI = "";
                        obj0100.DNF_Codigo_Especie_Produto = null;
                        obj0100.DNF_Unidade_Medida_Padrao = null;
                        obj0100.DNF_Fator_Conversao = null;
                        obj0100.DNF_Codigo_Produto = null;
                        obj0100.DNF_Capacidade_Volumetrica = null;
                        obj0100.SEDIC_Codigo_EAN = "";
                        obj0100.SEDIC_Codigo_Produto_Relevante = null;
                        obj0100.SCANC_Gerar_SCANC = false;
                        obj0100.SCANC_Codigo_Produto = null;
                        obj0100.SCANC_Contem_Gasolina_A = null;
                        obj0100.SCANC_Tipo_Produto = null;
                        obj0100.GRF_CTB_Gera_GRF_CTB = false;
                        obj0100.GRF_CTB_Codigo_Produto = null;
                        obj0100.DIEF_Unidade = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.UnidadeDIEF.Unidade;
                        obj0100.DIEF_Tipo_Produto_Servico = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.TipoProdutoServicoDIEF.Produto;
                        obj0100.ST88_Informa_Registro_88ST = false;
                        obj0100.ST88_Codigo_Produto_Tabela_Sefaz = null;
                        obj0100.GO_Informacoes_Complementares_IPM_DPI = "";
                        obj0100.GO_Codigo_Produto_Servico_IPM_DPI = null;
                        obj0100.GO_Produto_Relacionado = null;
                        obj0100.AM_Cesta_Basica = false;
                        obj0100.AM_Codigo_Produto_DAM = null;
                        obj0100.RS_Produto_Incluido_Substituicao_Tributaria = "";
                        obj0100.RS_Data_Inicio_Substituicao_Tributaria = null;
                        obj0100.RS_Produto_Preco_Tabelado = null;
                        obj0100.RS_Valor_Unitario_Substituicao_Tributaria = null;
                        obj0100.RS_MVA_Substituicao_Tributaria = null;
                        obj0100.RS_Grupo_Substituicao_Tributaria = null;
                        obj0100.PR_Equipamento_ECF = false;
                        obj0100.MS_Possui_Incentivo_Fiscal = false;
                        obj0100.DF_Produto_Sujeito_Regime_Especial = false;
                        obj0100.DF_Item_Padrao_Regime_Especial = null;
                        obj0100.PE_Tipo_Produto = null;
                        obj0100.SP_Controla_Ressarcimento_Cat_17_99 = false;
                        obj0100.SP_Data_Saldo_Inicial_Controle_Cat_17_99 = null;
                        obj0100.SP_Valor_Unitarios_Controle_Cat_17_99 = null;
                        obj0100.SP_Quantidade_Controle_Cat_17_99 = null;
                        obj0100.SP_Valor_Final_Controle_Cat_17_99 = null;

                        // SERVICOS documents get genre 0. Others take the first two characters of
                        // the NCM, so '84713012' gives 84, and a null NCM gives 0. An NCM shorter
                        // than two characters makes Substring throw.
                        if (tipoNotaFiscal == "SERVICOS")
                        {
                            obj0100.SPED_Genero = 0;
                            obj0100.SPED_Classificacao = 0;
                        }
                        else
                        {
                            obj0100.SPED_Genero = Convert.ToInt32(objItem.Produto.NCM?.Substring(0, 2) ?? "0");
                            obj0100.SPED_Classificacao = 0;
                        }

                        obj0100.SPED_Codigo_Servico = objItem.Produto.Lista_Servico?.Codigo_Tributacao_Municipio?.ToString() ?? "";
                        // The SPED item type is cast from the numeric product type ID. The cast
                        // succeeds even for numbers outside the enum's named values.
                        obj0100.SPED_Tipo_Item = (CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.TipoItemSPED)Convert.ToInt32(objItem.Produto.SPED_Tipo_Item.ID);
                        // The stock account is kept only when the reduced account code parses as
                        // an int; text or a null code leaves it null rather than failing.
                        obj0100.SPED_Conta_Contabil_Estoque_Em_Seu_Poder = int.TryParse(objItem.Produto.Codigo_Conta_Contabil_Analitica_Creditada_Debitada?.ToString(), out int contaEstoque)
                            ? contaEstoque
                            : (int?)null;
                        obj0100.SPED_Conta_Contabil_Estoque_Em_Poder_Terceiros = null;
                        obj0100.SPED_Conta_Contabil_Estoque_Terceiros_Em_Seu_Poder = null;
                        obj0100.SPED_Tipo_Receita = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.TipoReceitaSPED.Nao_Informado;
                        obj0100.SPED_Energia_Eletrica_Gas_Canalizado = 0;
                        obj0100.Data_Cadastro = new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1);
                        obj0100.Produto_Escriturado_LMC = true;
                        obj0100.Codigo_Combustivel_Tabela_DF = "";
                        obj0100.Codigo_Combustivel_Tabela_ANP = "";
                        obj0100.Produto_Relacionado_Art_8_MP_540_2011 = false;
                        obj0100.Permitir_Descricao_Complementar_Notas = "S";
                        obj0100.Codigo_Atividade_INSS_Folha = "";
                        obj0100.DACON_Tipo_Produto = "";
                        obj0100.DACON_Credito_Presumido_Atividade_Agroindustriais = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.CreditoPresumidoAgroindustrial.Nao_Se_Aplica;
                        obj0100.Desconsiderar = 0;
                        obj0100.SPED_Conta_Contabil_Estoque_Em_Processo = null;
                        obj0100.SPED_Conta_Contabil_Estoque_Historico_Em_Processo = null;
                        obj0100.SPED_Conta_Contabil_Estoque_Acabado = null;
                        obj0100.SPED_Conta_Contabil_Estoque_Historico_Acabado = null;
                        obj0100.Codigo_CEST = objItem.Produto.Codigo_CEST;
                        obj0100.Registro_Exportacao_RE = null;
                        obj0100.Identificador = objItem.Produto.Codigo;
                        objDominio.Registro_0000.Registros_0100.Add(obj0100);

                        // This query finds the commercial unit and conversion factor the
                        // supplier's NFe used for this product on this document. Reassigning sql
                        // here is harmless because the header query has already run. Only the
                        // first row is read. A 0120 is added only when that unit differs from the
                        // product's own unit, e.g. 'CX' with factor 12 against a product stored in
                        // 'UN'. A NULL factor makes Convert.ToDecimal throw.
                        sql = new StringBuilder();
                        sql.Append("select ");
                        sql.Append("pdnfe_det_prod_cProd, ");
                        sql.Append("pdnfe_det_prod_fkey, ");
                        sql.Append("pdnfe_det_prod_uCom, ");
                        sql.Append("pdnfe_det_prod_qCom, ");
                        sql.Append("pdnfe_det_prod_Fator_Conversao ");
                        sql.Append("from Pre_DFe_NFe ");
                        sql.Append("inner join Pre_DFe_NFe_Det on pdnfe_det_pdnfe_id = pdnfe_id ");
                        sql.Append("inner join Pre_DFe_NFe_Det_Prod on pdnfe_det_prod_pdnfe_det_id = pdnfe_det_id ");
                        sql.AppendFormat("where pdnfe_fiin_id = '{0}' and pdnfe_det_prod_fkey = '{1}' ", EscaparSql(objNota.ID), EscaparSql(objItem.Produto.Pkey));
                        DataSet dsUnidades = objConexao.Carregar_DataSet(sql.ToString());

                        if (dsUnidades.Tables[0].Rows.Count > 0)
                        {
                            DataRow drUnidade = dsUnidades.Tables[0].Rows[0];
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0120 obj0120 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0120();
                            obj0120.Sigla_Unidade_Comercializada = drUnidade["pdnfe_det_prod_uCom"].ToString();
                            obj0120.Fator_Conversao = Convert.ToDecimal(drUnidade["pdnfe_det_prod_Fator_Conversao"]);
                            if (obj0120.Sigla_Unidade_Comercializada != objItem.Produto.Unidade_Medida_ID)
                                obj0100.Registros_0120.Add(obj0120);
                        }
                    }

                    // Groups are keyed by the level-3 family ID. Their description joins the three
                    // family names with backslashes, e.g. 'A\B\C', after special characters and
                    // accents are removed. All three family levels must be loaded.
                    if (!objDominio.Registro_0000.Existe_Registro_0160(objItem.Produto.Familia_Nivel_3.ID))
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0160 obj0160 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0160();
                        obj0160.Codigo_Reduzido = objItem.Produto.Familia_Nivel_3.ID;
                        obj0160.Descricao_Grupo = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(
                            objItem.Produto.Familia_Nivel_3.Familia_Nivel_2.Familia_Nivel_1.Nome + "\\" +
                            objItem.Produto.Familia_Nivel_3.Familia_Nivel_2.Nome + "\\" +
                            objItem.Produto.Familia_Nivel_3.Nome));
                        objDominio.Registro_0000.Registros_0160.Add(obj0160);
                    }

                    // The account comes from the document's payable cash flow, not from the item,
                    // so every item of a document looks up the same account. A NULL column becomes
                    // '' because DBNull.ToString returns an empty string.
                    string contaContabil = drNota["cafl_conta_contabil"]?.ToString() ?? "";

                    StringBuilder sqlConta = new StringBuilder();
                    sqlConta.Append("SELECT ");
                    sqlConta.Append("plcta_id, ");
                    sqlConta.Append("plcta_data_alteracao, ");
                    sqlConta.Append("plcta_plcnt_id, ");
                    sqlConta.Append("plcta_analitico_sintetico, ");
                    sqlConta.Append("plcta_nivel, ");
                    sqlConta.Append("plcta_classificacao, ");
                    sqlConta.Append("plcta_nome, ");
                    sqlConta.Append("plcta_codigo_reduzido, ");
                    sqlConta.Append("plcta_observacoes, ");
                    sqlConta.Append("plcta_contador, ");
                    sqlConta.Append("plcta_classificacao_aglutinada, ");
                    sqlConta.Append("plcta_codigo_reduzido_aglutinada ");
                    sqlConta.Append("FROM Cash_Flow ");
                    // The query reads Cash_Flow joined to the chart of accounts and filters on the
                    // reduced code, so it can return several identical rows; only the first is
                    // used.
                    sqlConta.Append("LEFT JOIN EVRANO_Plano_Contas_Contabil ON cafl_conta_contabil = plcta_codigo_reduzido ");
                    sqlConta.AppendFormat("WHERE plcta_codigo_reduzido = '{0}' ", EscaparSql(contaContabil));
                    DataSet dsConta = objConexao.Carregar_DataSet(sqlConta.ToString());

                    // When no account row is found, no 0200 is produced. Otherwise a type of 'A'
                    // becomes analytic, and any other value, including empty, becomes synthetic.
                    if (dsConta.Tables.Count > 0 && dsConta.Tables[0].Rows.Count > 0)
                    {
                        DataRow drConta = dsConta.Tables[0].Rows[0];
                        string codigoReduzido = drConta["plcta_codigo_reduzido"]?.ToString() ?? "";
                        string classificacao = drConta["plcta_classificacao"]?.ToString() ?? "";
                        string analiticoSintetico = drConta["plcta_analitico_sintetico"]?.ToString() ?? "";
                        string nomeConta = drConta["plcta_nome"]?.ToString() ?? "";

                        if (!objDominio.Registro_0000.Existe_Registro_0200(codigoReduzido))
                        {
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200 obj0200 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200();
                            obj0200.Codigo_Reduzido = codigoReduzido;
                            obj0200.Classificacao_Contabil = classificacao;
                            obj0200.Tipo = analiticoSintetico == "A"
                                ? CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200.TipoConta.Analitica
                                : CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200.TipoConta.Sintetica;
                            obj0200.Descricao = nomeConta;
                            obj0200.Data_Cadastro = new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1);
                            obj0200.Situacao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200.SituacaoConta.Ativa;
                            obj0200.Data_Inativacao = null;
                            objDominio.Registro_0000.Registros_0200.Add(obj0200);
                        }
                    }
                }

                // CENTROS DE CUSTO (0230 / 0240)
                string pkeyContaPagar = drNota["topa_pkey"]?.ToString() ?? "";

                // topa_pkey is NULL for documents with no linked payable. It then arrives as '',
                // and the allocation query filters on that empty key.
                StringBuilder sqlRateio = new StringBuilder();
                sqlRateio.Append("SELECT ");
                sqlRateio.Append("acco_pkey, acco_code, acco_desc, acco_classificacao, acco_codigo_resumido ");
                sqlRateio.Append("FROM Account_ToPay_Account ");
                sqlRateio.Append("INNER JOIN Account on toac_acco_fkey=acco_pkey ");
                sqlRateio.AppendFormat("WHERE toac_topa_fkey='{0}'", EscaparSql(pkeyContaPagar));
                DataSet dsRateio = objConexao.Carregar_DataSet(sqlRateio.ToString());

                if (dsRateio.Tables.Count > 0 && dsRateio.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drRateio in dsRateio.Tables[0].Rows)
                    {
                        // Each allocation account's department is found through the first
                        // character of its classification, so '3.1.02' gives '3'. The first
                        // Account row with that same first character, in whatever order the query
                        // returns, supplies the department code and description.
                        string grupoConta = drRateio["acco_classificacao"]?.ToString().Substring(0, 1) ?? "";

                        StringBuilder sqlGrupo = new StringBuilder();
                        sqlGrupo.Append("SELECT ");
                        sqlGrupo.Append("acco_pkey, acco_code, acco_desc, acco_classificacao, acco_codigo_resumido ");
                        sqlGrupo.Append("FROM Account ");
                        sqlGrupo.AppendFormat("WHERE LEFT(acco_classificacao, 1)='{0}'", EscaparSql(grupoConta));
                        DataSet dsGrupo = objConexao.Carregar_DataSet(sqlGrupo.ToString());

                        // Rows[0] is read without a count check. The allocation account itself
                        // satisfies the filter, so at least one row exists.
                        string codigoDepartamento = dsGrupo.Tables[0].Rows[0]["acco_code"]?.ToString() ?? "";
                        string descricaoDepartamento = dsGrupo.Tables[0].Rows[0]["acco_desc"]?.ToString() ?? "";
                        string codigoCentroCusto = drRateio["acco_code"]?.ToString() ?? "";
                        string descricaoCentroCusto = drRateio["acco_desc"]?.ToString() ?? "";

                        // Departments are deduplicated by code. Cost centers also need a non-empty
                        // code, point to their department through Codigo_Departamento, and are
                        // stamped with the current time rather than a period date.
                        if (!objDominio.Registro_0000.Existe_Registro_0230(codigoDepartamento))
                        {
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0230 obj0230 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0230();
                            obj0230.Codigo = codigoDepartamento;
                            obj0230.Descricao = CALTARIX.Funcoes.Texto.Remover_Acentos(descricaoDepartamento);
                            objDominio.Registro_0000.Registros_0230.Add(obj0230);
                        }

                        if (!string.IsNullOrEmpty(codigoCentroCusto) && !objDominio.Registro_0000.Existe_Registro_0240(codigoCentroCusto))
                        {
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0240 obj0240 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0240();
                            obj0240.Codigo = codigoCentroCusto;
                            obj0240.Descricao = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(descricaoCentroCusto));
                            obj0240.Codigo_Departamento = codigoDepartamento;
                            obj0240.Data_Cadastro = DateTime.Now;
                            objDominio.Registro_0000.Registros_0240.Add(obj0240);
                        }
                    }
                }

                // NOTA FISCAL (1000)
                CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 obj1000 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000();

                // 'SV' maps to species '3'; any other model key, e.g. '55', is copied unchanged.
                if (drNota["fiin_fimo_fkey"].ToString() == "SV")
                    obj1000.Codigo_Especie = "3";
                else
                    obj1000.Codigo_Especie = drNota["fiin_fimo_fkey"].ToString();

                obj1000.Inscricao_Fornecedor = inscricao;
                // The header CFOP is the digits of the first item's CFOP, so '1.102' gives 1102.
                // Because Itens_Nota[0] is read, the document must have at least one item. The
                // same first item's suffix selects the accumulator below.
                obj1000.CFOP = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota.Itens_Nota[0].CFOPP.ID));
                // The document number and final number are both fiin_code, which must be numeric
                // for Convert.ToInt32.
                obj1000.Numero_Documento = Convert.ToInt32(drNota["fiin_code"]);
                obj1000.Numero_Documento_Final = Convert.ToInt32(drNota["fiin_code"]);
                obj1000.Serie = drNota["fiin_type"].ToString().Trim();
                obj1000.Data_Entrada = Convert.ToDateTime(drNota["fiin_in___date"]);
                obj1000.Data_Emissao = Convert.ToDateTime(drNota["fiin_date"]);
                obj1000.Valor_Contabil = Convert.ToDecimal(drNota["fiin_valu"]);
                obj1000.Valor_Produtos = Convert.ToDecimal(drNota["fiin_prod_valu"]);
                obj1000.Valor_Frete = Convert.ToDecimal(drNota["fiin_tran_valu"]);
                obj1000.Valor_Seguro = Convert.ToDecimal(drNota["fiin_insu_valu"]);
                obj1000.Valor_Despesas = Convert.ToDecimal(drNota["fiin_disp_valu"]);
                // PIS and COFINS here are the item credit sums from the header query, while IPI is
                // the header column fiin_tax2_valu.
                obj1000.Valor_PIS = Convert.ToDecimal(drNota["Credito_PIS"]);
                obj1000.Valor_COFINS = Convert.ToDecimal(drNota["Credito_COFINS"]);
                obj1000.Fato_Gerador_CRF = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000.FatoGerador.Emissao;
                obj1000.Valor_IPI = Convert.ToDecimal(drNota["fiin_tax2_valu"]);

                // The emitter's state registration comes from the supplier when one is loaded,
                // otherwise from the customer.
                if (objNota.Emitente.Fornecedor == null)
                    obj1000.Inscricao_Estadual_Fornecedor = objNota.Emitente.Cliente.IE_RG;
                else
                    obj1000.Inscricao_Estadual_Fornecedor = objNota.Emitente.Fornecedor.IE_RG;

                obj1000.Possui_Beneficio_Fiscal = false;
                obj1000.Codigo_Situacao_Tributaria = 0;

                // The accumulator is looked up by the header CFOP and the first item's movement
                // suffix, with a blank or missing suffix treated as 0. On success, its code is
                // used and the group of each product on this document is rewritten. That search
                // covers every 0100 in the run, so products first created by earlier documents are
                // rewritten too. On failure, the fixed code 8000 is used and product groups keep
                // their current value.
                clsDominio_Acumulador objAcumulador = new clsDominio_Acumulador(null, objConexao);
                objAcumulador.CFOP = obj1000.CFOP.GetValueOrDefault();
                string sufixo = objNota.Itens_Nota[0].Tipo_Movimento_Sufixo?.Sufixo;
                objAcumulador.Sufixo = string.IsNullOrWhiteSpace(sufixo) ? 0 : Convert.ToInt32(sufixo);

                if (objAcumulador.Carregar_Por_Cfop_Grupo())
                {
                    obj1000.Codigo_Acumulador = objAcumulador.Codigo_Acumulador;

                    foreach (clsNota_Fiscal_Terceiros_Item objItem in objNota.Itens_Nota)
                    {
                        string codigoProduto = objItem.Produto.Codigo;
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100 obj0100 = objDominio.Registro_0000.Registros_0100.FirstOrDefault(p => p.Codigo_Produto == codigoProduto);
                        if (obj0100 != null)
                            obj0100.Codigo_Grupo_Produtos = objAcumulador.doca_reg_100_codigo_grupo.ToString();
                    }
                }
                else
                {
                    obj1000.Codigo_Acumulador = 8000;
                }

                // The NFe key is set only when the column is non-empty; a DBNull value also gives
                // '' and leaves the key unset.
                if (!string.IsNullOrEmpty(drNota["fiin_nfe_chave_acesso"].ToString()))
                    obj1000.Chave_NFe = drNota["fiin_nfe_chave_acesso"].ToString();

                obj1000.Modalidade_Frete = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000.ModalidadeFrete.Por_Conta_Emitente;
                obj1000.Emitente_Nota_Fiscal = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000.EmitenteNotaFiscal.Terceiros;
                obj1000.Situacao_Nota = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000.SituacaoNota.Regular;
                obj1000.Observacao = "Nota fiscal de entrada - Sistema DOMINIO";
                // The escrituration date is the day the export runs, not a date from the period.
                obj1000.Data_Escrituracao = DateTime.Now.Date;

                // INFORMAÇÕES COMPLEMENTARES (1010 / 1015)
                StringBuilder sqlInfAdic = new StringBuilder();
                // Each additional-info row can yield up to three children. The fiscal text becomes
                // one 1010, and the complementary text becomes both a 1010 and a 1015 with the
                // same wording. Texts that are empty after trimming are skipped.
                sqlInfAdic.Append("SELECT ");
                sqlInfAdic.Append("pdnfe_infAdic_infAdFisco, pdnfe_infAdic_infCpl ");
                sqlInfAdic.Append("FROM Pre_DFe_NFe ");
                sqlInfAdic.Append("INNER JOIN Pre_DFe_NFe_infAdic on pdnfe_infAdic_pdnfe_id = pdnfe_id ");
                sqlInfAdic.AppendFormat("WHERE pdnfe_fiin_id='{0}'", EscaparSql(objNota.ID));
                DataSet dsInfAdic = objConexao.Carregar_DataSet(sqlInfAdic.ToString());

                foreach (DataRow drInfAdic in dsInfAdic.Tables[0].Rows)
                {
                    string infAdFisco = drInfAdic["pdnfe_infAdic_infAdFisco"].ToString().Trim();
                    string infCpl = drInfAdic["pdnfe_infAdic_infCpl"].ToString().Trim();

                    if (infAdFisco != string.Empty)
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010 obj1010 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010();
                        obj1010.Codigo_Informacao_Complementar = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010.CodigoInformacaoComplementar.Informacoes_Complementares;
                        obj1010.Descricao = infAdFisco;
                        obj1000.Registros_1010.Add(obj1010);
                    }

                    if (infCpl != string.Empty)
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010 obj1010 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010();
                        obj1010.Codigo_Informacao_Complementar = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010.CodigoInformacaoComplementar.Informacoes_Complementares;
                        obj1010.Descricao = infCpl;
                        obj1000.Registros_1010.Add(obj1010);
                    }

                    if (infCpl != string.Empty)
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1015 obj1015 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1015();
                        obj1015.Codigo_Observacao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1015.CodigoObservacao.Observacao_Geral;
                        obj1015.Descricao = infCpl;
                        obj1000.Registros_1015.Add(obj1015);
                    }
                }

                // IMPOSTOS (1020) E ITENS (1030)
                Dictionary<string, ImpostoAcumulado> impostosAcumulados = new Dictionary<string, ImpostoAcumulado>();
                // Taxes are summed per tax kind and rate across the items, so one 1020 is produced
                // per distinct pair, while one 1030 is produced per item. The fixed 18 is used
                // only in the deduction-CFOP calculation below.
                decimal aliquotaInternaDestino = 18;

                foreach (clsNota_Fiscal_Terceiros_Item objItem in objNota.Itens_Nota)
                {
                    // For each item, the query reloads every item of the same document and splits
                    // the header discount in proportion to item value, rounded to two decimals.
                    // Items worth 300 and 700 with a discount of 50 get 15.00 and 35.00. NULLIF
                    // makes a zero total give 0 instead of a division error. The row matching the
                    // item's key is then picked, and since linhasItem[0] is read, the item must
                    // appear in the result.
                    StringBuilder sqlDesconto = new StringBuilder();
                    sqlDesconto.Append("SELECT ");
                    sqlDesconto.Append("fiit_pkey, ");
                    sqlDesconto.Append("fiit_qty, ");
                    sqlDesconto.Append("fiit_unit_pric, ");
                    sqlDesconto.Append("(fiit_qty * fiit_unit_pric) AS valor_item, ");
                    sqlDesconto.Append("fiin_disc_valu AS desconto_total, ");
                    sqlDesconto.Append("CAST( COALESCE( ((fiit_qty * fiit_unit_pric) / ");
                    sqlDesconto.Append("NULLIF(SUM(fiit_qty * fiit_unit_pric) OVER(), 0)) * fiin_disc_valu, 0) AS DECIMAL(18,2)) AS valor_rateado ");
                    sqlDesconto.Append("FROM fiscal_document_in ");
                    sqlDesconto.Append("INNER JOIN fiscal_document_in_item ON fiin_pkey = fiit_fiin_fkey ");
                    sqlDesconto.AppendFormat("WHERE fiin_pkey = '{0}'", EscaparSql(objItem.Nota_Fiscal_Terceiros.Pkey));
                    DataSet dsDesconto = objConexao.Carregar_DataSet(sqlDesconto.ToString());

                    DataRow[] linhasItem = dsDesconto.Tables[0].Select("fiit_pkey = '" + EscaparSql(objItem.Pkey) + "'");
                    // Desconto_Rateado must be set before AcumularImposto and
                    // AdicionarRegistro1030 run, since the first subtracts it and the second
                    // reports it.
                    objItem.Desconto_Rateado = Convert.ToDecimal(linhasItem[0]["valor_rateado"].ToString());

                    int cfop = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objItem.CFOPP.ID));
                    // aliquotaInterestadual starts as the item's ICMS rate and is stored that way
                    // in a newly created ICMS bucket. It is replaced further down only for the
                    // deduction CFOPs.
                    decimal aliquotaInterestadual = Convert.ToDecimal(objItem.ICMS_Aliquota);

                    // Every item adds to all four tax kinds, even when its values are zero. The
                    // IPI credit and IPI value are passed only to the ICMS and IPI buckets, where
                    // AdicionarRegistro1020Acumulado uses them; PIS and COFINS buckets receive
                    // zeros.
                    AcumularImposto(impostosAcumulados, objItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS,
                        Convert.ToDecimal(objItem.ICMS_CREDITO_BC), Convert.ToDecimal(objItem.ICMS_CREDITO_Aliquota), Convert.ToDecimal(objItem.ICMS_CREDITO_Valor),
                        cfop, aliquotaInterestadual, Convert.ToDecimal(objItem.IPI_CREDITO_Valor), Convert.ToDecimal(objItem.IPI_Valor));
                    AcumularImposto(impostosAcumulados, objItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.PIS,
                        Convert.ToDecimal(objItem.PIS_CREDITO_BC), Convert.ToDecimal(objItem.PIS_CREDITO_Aliquota), Convert.ToDecimal(objItem.PIS_CREDITO_Valor),
                        cfop, aliquotaInterestadual, 0, 0);
                    AcumularImposto(impostosAcumulados, objItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.COFINS,
                        Convert.ToDecimal(objItem.COFINS_CREDITO_BC), Convert.ToDecimal(objItem.COFINS_CREDITO_Aliquota), Convert.ToDecimal(objItem.COFINS_CREDITO_Valor),
                        cfop, aliquotaInterestadual, 0, 0);
                    AcumularImposto(impostosAcumulados, objItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.IPI,
                        Convert.ToDecimal(objItem.IPI_CREDITO_BC), Convert.ToDecimal(objItem.IPI_CREDITO_Aliquota), Convert.ToDecimal(objItem.IPI_CREDITO_Valor),
                        cfop, aliquotaInterestadual, Convert.ToDecimal(objItem.IPI_CREDITO_Valor), Convert.ToDecimal(objItem.IPI_Valor));

                    // For CFOPs 2556, 2551 and 2407, a rate-difference amount is computed. An
                    // origin ID of '1' or '2' sets the interstate rate to 4, and anything else
                    // sets it to 12. With an operation value of 1000 and rate 12, origin ICMS is
                    // 120, the base is (1000 - 120) / 0.82 = 1073.17, and the amount is 1073.17 ×
                    // 0.18 - 120 = 73.17. percentualBase of 100 leaves the value unchanged. Only a
                    // positive amount is accumulated, under its own tax code at rate 18.
                    bool ehCFOPdeDeducao = cfop == 2556 || cfop == 2551 || cfop == 2407;
                    if (ehCFOPdeDeducao)
                    {
                        if (objItem.CST_ICMS_Origem.ID == "1" || objItem.CST_ICMS_Origem.ID == "2")
                            aliquotaInterestadual = 4;
                        else
                            aliquotaInterestadual = 12;

                        decimal valorOperacao = Convert.ToDecimal(objItem.Total_Produto + objItem.IPI_Valor + objItem.Despesas_Acessorias_Rateado + objItem.Frete_Rateado + objItem.Seguro_Rateado);
                        decimal percentualBase = 100.00M;
                        decimal icmsOrigem = valorOperacao * (aliquotaInterestadual / 100);
                        decimal baseDifal = (valorOperacao * (percentualBase / 100) - icmsOrigem) / (1 - aliquotaInternaDestino / 100);
                        decimal valorDifal = baseDifal * (aliquotaInternaDestino / 100) - icmsOrigem;

                        if (valorDifal > 0)
                        {
                            AcumularImposto(impostosAcumulados, objItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS_Aliquota_Interna_Interestadual_Final,
                                baseDifal, aliquotaInternaDestino, valorDifal, cfop, aliquotaInterestadual, 0, 0);
                        }
                    }

                    // One 1030 per item, built from the item's own values including the discount
                    // allocated above.
                    AdicionarRegistro1030(obj1000, objItem);
                }

                // 1020 records are written only after every item has been summed, one record per
                // bucket.
                foreach (ImpostoAcumulado impostoAcumulado in impostosAcumulados.Values)
                {
                    AdicionarRegistro1020Acumulado(obj1000, impostoAcumulado);
                }

                // Validation only writes logs and never changes the records; only ICMS and IPI are
                // checked.
                ValidarImposto_GerarLog(obj1000, objNota, dData_Inicio, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS);
                ValidarImposto_GerarLog(obj1000, objNota, dData_Inicio, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.IPI);

                // NOTAS REFERENCIADAS (1081)
                foreach (clsNota_Fiscal_Referenciada objReferenciada in objNota.Notas_Fiscais_Referenciadas)
                {
                    // A reference is exported only when it points to an own or a third-party note;
                    // when both are set, the own note is used.
                    if (objReferenciada.Nota_Fiscal_Propria != null || objReferenciada.Nota_Fiscal_Terceiros != null)
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081 obj1081 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081();
                        string cnpjReferenciado = string.Empty;

                        if (objReferenciada.Nota_Fiscal_Propria != null)
                        {
                            // For own notes, the operation is Entrada when the movement type
                            // equals its type's default value and Saida otherwise.
                            // Cliente_Fornecedor is the current document's participant
                            // inscription.
                            obj1081.Operacao = objReferenciada.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == default
                                ? CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoOperacao.Entrada
                                : CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoOperacao.Saida;
                            obj1081.Emitente = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoEmitente.Terceiros;

                            if (objReferenciada.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                cnpjReferenciado = CALTARIX.Funcoes.Texto.Pegar_Numeros(objReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                            else
                                cnpjReferenciado = CALTARIX.Funcoes.Texto.Pegar_Numeros(objReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);

                            obj1081.Cliente_Fornecedor = inscricao;
                            obj1081.Modelo = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.ModeloDocumento.NFe;
                            obj1081.Serie = objReferenciada.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                            obj1081.Sub_Serie = 0;
                            obj1081.Documento = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objReferenciada.Nota_Fiscal_Propria.Numero));
                            obj1081.Data_Emissao = objReferenciada.Nota_Fiscal_Propria.Data_Emissao;
                            // The key falls back from the electronic note's access key to the
                            // manually entered key, and finally to ''.
                            obj1081.Chave_NFe_CTe = objReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica?.Chave_Acesso?.Chave_Acesso
                                ?? objReferenciada.Chave_Acesso_Manual
                                ?? "";
                        }
                        else if (objReferenciada.Nota_Fiscal_Terceiros != null)
                        {
                            // Third-party references are always Entrada, and their participant is
                            // the digits of the referenced emitter's CNPJ.
                            obj1081.Operacao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoOperacao.Entrada;
                            obj1081.Emitente = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoEmitente.Terceiros;

                            if (objReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                cnpjReferenciado = CALTARIX.Funcoes.Texto.Pegar_Numeros(objReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            else
                                cnpjReferenciado = CALTARIX.Funcoes.Texto.Pegar_Numeros(objReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);

                            obj1081.Cliente_Fornecedor = cnpjReferenciado;
                            obj1081.Modelo = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.ModeloDocumento.NFe;
                            obj1081.Serie = objReferenciada.Nota_Fiscal_Terceiros.Serie;
                            obj1081.Sub_Serie = 0;
                            obj1081.Documento = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objReferenciada.Nota_Fiscal_Terceiros.Numero));
                            obj1081.Data_Emissao = objReferenciada.Nota_Fiscal_Terceiros.Data_Emissao;
                            obj1081.Chave_NFe_CTe = objReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso?.Chave_Acesso ?? "";
                        }

                        obj1000.Registros_1081.Add(obj1081);
                    }
                }

                // PIS/COFINS (1090)
                if (obj1000.Valor_PIS > 0 || obj1000.Valor_COFINS > 0)
                {
                    // Written only when the PIS or COFINS credit is positive. It uses fixed CST,
                    // credit base, revenue nature and the rates 1.65 and 7.60, plus the document's
                    // PIS, COFINS and accounting totals, whatever the item rates were.
                    CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1090 obj1090 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1090();
                    obj1090.CST_PIS_COFINS = 50;
                    obj1090.Base_Credito_PIS_COFINS = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1090.BaseCreditoPISCOFINS.Aquisicao_Servicos_Utilizados_Como_Insumo;
                    obj1090.Natureza_Receita = 1;
                    obj1090.Valor_Contabil = obj1000.Valor_Contabil;
                    obj1090.Exclusoes_PIS_COFINS = 0;
                    obj1090.Aliquota_PIS = 1.65M;
                    obj1090.Aliquota_COFINS = 7.60M;
                    obj1090.Quantidade_Tributada = 0;
                    obj1090.Valor_Unidade_PIS = 0;
                    obj1090.Valor_Unidade_COFINS = 0;
                    obj1090.Valor_PIS = obj1000.Valor_PIS;
                    obj1090.Valor_COFINS = obj1000.Valor_COFINS;
                    obj1090.Natureza_Frete_PIS_COFINS = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1090.NaturezaFretePISCOFINS.Compras_Geradoras_Credito;
                    obj1000.Registros_1090.Add(obj1090);
                }

                // FRETE (1097)
                if (obj1000.Valor_Frete > 0)
                {
                    // A freight child is added only for a positive header freight value, and its
                    // three modes are always the same fixed values.
                    CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097 obj1097 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097();
                    obj1097.Modalidade_Frete = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097.ModalidadeFrete.Por_Conta_Emitente;
                    obj1097.Modalidade_Transporte = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097.ModalidadeTransporte.Rodoviario;
                    obj1097.Frete_Por_Conta = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097.FretePorConta.Destinatario;
                    obj1000.Registros_1097.Add(obj1097);
                }

                // CRÉDITO ICMS SIMPLES NACIONAL (1200)
                StringBuilder sqlSimples = new StringBuilder();
                // Sums the Simples credit of NFe items with CSOSN '101' and a positive credit.
                // Each item's base is rebuilt as credit / rate × 100, and a weighted rate is
                // derived from the totals. Credits of 10 at rate 2 and 6 at rate 3 give bases 500
                // and 200, a total base of 700, a credit of 16 and a rate of 16 / 700 × 100 =
                // 2.29. Grouping on the single filtered CSOSN yields at most one row, so at most
                // one 1200.
                sqlSimples.Append("SELECT ");
                sqlSimples.Append("pdnfe_det_icms_CSOSN, ");
                sqlSimples.Append("ROUND(SUM(pdnfe_det_icms_vCredICMSSN), 2) AS Total_vCredICMSSN, ");
                sqlSimples.Append("ROUND(SUM(CASE ");
                sqlSimples.Append("WHEN pdnfe_det_icms_pCredSN > 0 ");
                sqlSimples.Append("THEN (pdnfe_det_icms_vCredICMSSN / pdnfe_det_icms_pCredSN) * 100 ");
                sqlSimples.Append("ELSE 0 ");
                sqlSimples.Append("END), 2) AS Total_Base_Calculo, ");
                sqlSimples.Append("ROUND( ");
                sqlSimples.Append("SUM(pdnfe_det_icms_vCredICMSSN) / ");
                sqlSimples.Append("NULLIF(SUM(CASE ");
                sqlSimples.Append("WHEN pdnfe_det_icms_pCredSN > 0 ");
                sqlSimples.Append("THEN (pdnfe_det_icms_vCredICMSSN / pdnfe_det_icms_pCredSN) * 100 ");
                sqlSimples.Append("ELSE 0 ");
                sqlSimples.Append("END), 0) * 100 ");
                sqlSimples.Append(", 2) AS Aliquota_Media_Ponderada ");
                sqlSimples.Append("FROM Pre_DFe_NFe ");
                sqlSimples.Append("LEFT JOIN Pre_DFe_NFe_Det ON pdnfe_det_pdnfe_id = pdnfe_id ");
                sqlSimples.Append("LEFT JOIN Pre_DFe_NFe_Det_ICMS ON pdnfe_det_id = pdnfe_det_icms_pdnfe_det_id ");
                sqlSimples.AppendFormat("WHERE pdnfe_fiin_id = '{0}' ", EscaparSql(objNota.ID));
                sqlSimples.Append("AND pdnfe_det_icms_CSOSN = '101' ");
                sqlSimples.Append("AND pdnfe_det_icms_vCredICMSSN > 0 ");
                sqlSimples.Append("GROUP BY pdnfe_det_icms_CSOSN");
                DataSet dsSimples = objConexao.Carregar_DataSet(sqlSimples.ToString());

                if (dsSimples.Tables[0].Rows.Count > 0)
                {
                    DataRow drSimples = dsSimples.Tables[0].Rows[0];
                    CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1200 obj1200 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1200();
                    obj1200.Base_Calculo_ICMS_Simples_Nacional = Convert.ToDecimal(drSimples["Total_Base_Calculo"]);
                    obj1200.Aliquota_ICMS_Simples_Nacional = Convert.ToDecimal(drSimples["Aliquota_Media_Ponderada"]);
                    obj1200.Valor_ICMS_Simples_Nacional = Convert.ToDecimal(drSimples["Total_vCredICMSSN"]);
                    obj1000.Registros_1200.Add(obj1200);
                }

                // PARCELAS (1500)
                foreach (clsTitulo_Pagar objTitulo in objNota.Titulos_Pagar)
                {
                    // One 1500 per payable title, with its original due date and issue value;
                    // every withholding field is fixed at zero.
                    CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1500 obj1500 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1500();
                    obj1500.Vencimento = objTitulo.Vencimento_Original;
                    obj1500.Valor = Convert.ToDecimal(objTitulo.Valor_Emissao);
                    obj1500.Aliquota_CRF = 0.00M;
                    obj1500.Valor_CRF = 0.00M;
                    obj1500.Valor_IRRF = 0.00M;
                    obj1500.Valor_ISS_Retido = 0.00M;
                    obj1500.Valor_INSS_Retido = 0.00M;
                    obj1500.Valor_FUNRURAL = 0.00M;
                    obj1500.Valor_PIS_Retido = 0.00M;
                    obj1500.Valor_COFINS_Retido = 0.00M;
                    obj1500.Valor_CSOC_Retido = 0.00M;
                    obj1500.Valor_IRRF_Pessoa_Fisica = 0.00M;
                    obj1500.Numero_Titulo = objTitulo.Documento;
                    obj1000.Registros_1500.Add(obj1500);
                }

                // The 1000 is attached to the root only after all its children exist.
                objDominio.Registro_0000.Registros_1000.Add(obj1000);
            }

            // The header DataSet is disposed only when the loop completes; an exception skips this
            // line.
            dsNotas.Dispose();
        }

        /// <summary>
        /// Protege um valor para uso entre aspas simples em comandos SQL e filtros
        /// </summary>
        private static string EscaparSql(object valor)
        {
            // Doubling single quotes keeps a value inside a quoted SQL or DataTable.Select
            // literal, so "A'B" becomes "A''B". A null argument becomes an empty string through
            // Convert.ToString(object).
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Adiciona um imposto à lista agregada.
        /// </summary>
        private static void AcumularImposto(Dictionary<string, ImpostoAcumulado> impostosAcumulados, clsNota_Fiscal_Terceiros_Item objNotaItem,
    CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto tipoImposto, decimal baseCalculo, decimal aliquota, decimal valorImposto, int cfop, decimal aliquota_interestadual, decimal valor_IPI_Credito, decimal valor_IPI)
        {
            // The bucket key combines the tax code's name with the rate formatted to four decimals
            // in the current culture, so ICMS at 12 gives 'ICMS_12.0000' or 'ICMS_12,0000'. The
            // same tax at different rates stays in separate buckets, while 12 and 12.00 share one.
            string chave = $"{tipoImposto}_{aliquota:F4}";

            // A new bucket takes its CFOP, interstate rate and ICMS CST from the item that creates
            // it. Later items with the same key only add to the sums, so their own CFOP and CST
            // never reach the 1020 rules.
            if (!impostosAcumulados.ContainsKey(chave))
            {
                impostosAcumulados[chave] = new ImpostoAcumulado
                {
                    TipoImposto = tipoImposto,
                    Aliquota = aliquota,
                    BaseCalculo = 0,
                    ValorImposto = 0,
                    ValorContabil = 0,
                    CFOP = cfop,
                    Aliquota_Interestadual = aliquota_interestadual,
                    CST_ICMS = tipoImposto == CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS
                      ? Convert.ToInt32(objNotaItem.CST_ICMS.ID)
                      : (int?)null,
                    Valor_IPI_Credito = 0,
                    Valor_IPI = 0
                };
            }

            // The item's accounting value is product total plus IPI, freight, insurance and other
            // expenses, minus the allocated discount: 1000 + 50 + 30 + 0 + 20 - 15 = 1085. It is
            // added to every bucket the item touches, so each tax kind's 1020 total can be
            // compared with the document total.
            decimal valorContabil = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor +
                                                     objNotaItem.Frete_Rateado + objNotaItem.Seguro_Rateado +
                                                     objNotaItem.Despesas_Acessorias_Rateado - objNotaItem.Desconto_Rateado);

            // ACUMULA
            impostosAcumulados[chave].BaseCalculo += baseCalculo;
            impostosAcumulados[chave].ValorImposto += valorImposto;
            impostosAcumulados[chave].ValorContabil += valorContabil;
            // One product description is added per contributing item, or null when the product is
            // missing.
            impostosAcumulados[chave].Descricoes.Add(objNotaItem.Produto?.Descricao);
            impostosAcumulados[chave].Valor_IPI_Credito += valor_IPI_Credito;
            impostosAcumulados[chave].Valor_IPI += valor_IPI;

        }

        /// <summary>
        /// Adiciona um registro 1020 consolidado por tipo de imposto
        /// </summary>
        public static void AdicionarRegistro1020Acumulado(CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000, ImpostoAcumulado impostoAcumulado)
        {
            // Builds one 1020 from a bucket. Code, base, rate, tax and accounting value are copied
            // from the sums. The other, exempt and IPI columns depend on the tax kind, the summed
            // tax, and the CST and CFOP of the bucket's first item.
            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020 obj1020 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020();

            obj1020.Codigo_Imposto = impostoAcumulado.TipoImposto;
            obj1020.Percentual_Reducao_Base_Calculo = 0.00M;
            obj1020.Base_Calculo = impostoAcumulado.BaseCalculo;
            obj1020.Aliquota = impostoAcumulado.Aliquota;
            obj1020.Valor_Imposto = impostoAcumulado.ValorImposto;
            obj1020.Valor_Contabil = impostoAcumulado.ValorContabil;
            obj1020.Valor_Substituicao_Tributaria = 0.00M;
            obj1020.Codigo_Recolhimento_Imposto = "";
            obj1020.Descricao = "";
            obj1020.Valor_Nao_Tributadas = null;
            obj1020.Valor_Parcela_Reduzida = null;
            obj1020.Aliquota_Interestadual = null;
            obj1020.Natureza_Rendimento = null;
            obj1020.Tipo_Deducao = null;
            obj1020.Tipo_Isencao = null;

            bool ehIPI = impostoAcumulado.TipoImposto == CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.IPI;
            bool ehICMS = impostoAcumulado.TipoImposto == CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS;
            bool ehDIFAL = impostoAcumulado.TipoImposto == CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS_Aliquota_Interna_Interestadual_Final;
            bool ehCFOPdeDeducao = impostoAcumulado.CFOP == 2556 || impostoAcumulado.CFOP == 2551 || impostoAcumulado.CFOP == 2407;
            int? cst_icms = impostoAcumulado.CST_ICMS;

            // The rate-difference bucket carries its interstate rate (4 or 12 from the caller) and
            // reports no other, exempt or IPI value.
            if (ehDIFAL)
            {

                obj1020.Aliquota_Interestadual = impostoAcumulado.Aliquota_Interestadual;
                obj1020.Valor_Outras = 0.00M;
                obj1020.Valor_IPI = 0.00M;
                obj1020.Valor_Isentas = 0.00M;
            }
            else if (ehICMS)
            {
                // For ICMS, the IPI column takes the summed IPI credit. The branches below are
                // tested in order and the first match wins. Zero tax puts the whole accounting
                // value into other. CST 40 or 41 puts it into exempt. CST 20, 30 or 70 puts the
                // part outside the base and the IPI credit into exempt, floored at 0: 1100 - 800 -
                // 100 = 200. Deduction CFOPs put it all into other. Anything else leaves both at
                // zero.
                obj1020.Valor_IPI = impostoAcumulado.Valor_IPI_Credito;

                if (impostoAcumulado.ValorImposto == 0)
                {
                    obj1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    obj1020.Valor_Isentas = 0.00M;
                }
                else if (cst_icms == 40 || cst_icms == 41)
                {
                    obj1020.Valor_Isentas = impostoAcumulado.ValorContabil;
                    obj1020.Valor_Outras = 0.00M;
                }
                else if (cst_icms == 20 || cst_icms == 30 || cst_icms == 70)
                {
                    decimal valorIsentas = impostoAcumulado.ValorContabil - impostoAcumulado.BaseCalculo - impostoAcumulado.Valor_IPI_Credito;
                    obj1020.Valor_Isentas = valorIsentas > 0 ? valorIsentas : 0.00M;
                    obj1020.Valor_Outras = 0.00M;
                }
                else if (ehCFOPdeDeducao)
                {
                    obj1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    obj1020.Valor_Isentas = 0.00M;
                }
                else
                {
                    obj1020.Valor_Outras = 0.00M;
                    obj1020.Valor_Isentas = 0.00M;
                }


                // CFOP 1551 or 1556 replaces whatever the branches above set. Other becomes the
                // accounting value minus the summed IPI, so 1100 - 100 = 1000; the IPI column
                // takes the summed IPI value, and exempt is zero.
                if(impostoAcumulado.CFOP == 1551 || impostoAcumulado.CFOP == 1556)
                {
                    obj1020.Valor_Outras = impostoAcumulado.ValorContabil - impostoAcumulado.Valor_IPI;
                    obj1020.Valor_IPI = impostoAcumulado.Valor_IPI;
                    obj1020.Valor_Isentas = 0.00M;
                }


            }
            else if (ehIPI)
            {
                // For IPI, the IPI column is always zero. Zero tax or a deduction CFOP puts the
                // whole accounting value into other; otherwise other and exempt are both zero.
                obj1020.Valor_IPI = 0.00M;

                if (impostoAcumulado.ValorImposto == 0)
                {
                    obj1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    obj1020.Valor_Isentas = 0.00M;
                }
                else if (ehCFOPdeDeducao)
                {
                    obj1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    obj1020.Valor_Isentas = 0.00M;
                }
                else
                {
                    obj1020.Valor_Outras = 0.00M;
                    obj1020.Valor_Isentas = 0.00M;
                }
            }
            else
            {
                // PIS, COFINS and any other code report zero in all three columns.
                obj1020.Valor_Outras = 0.00M;
                obj1020.Valor_IPI = 0.00M;
                obj1020.Valor_Isentas = 0.00M;
            }

            objRegistro_1000.Registros_1020.Add(obj1020);
        }

        /// <summary>
        /// Adiciona um registro 1030 - item da nota fiscal
        /// </summary>
        public static void AdicionarRegistro1030(CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000, clsNota_Fiscal_Terceiros_Item objNotaItem)
        {
            // Builds one item record. Quantity, totals and ICMS credit come straight from the
            // item, while the ST, IPI, PIS and COFINS parts depend on their own values.
            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1030 obj1030 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1030();

            obj1030.Codigo_Produto = objNotaItem.Produto?.Codigo;
            obj1030.Quantidade = Convert.ToDecimal(objNotaItem.Quantidade);
            // The total and the product accounting value include IPI. Base_Calculo starts as the
            // product total and may be replaced by the IPI credit base below.
            obj1030.Valor_Total = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor);
            obj1030.Base_Calculo = Convert.ToDecimal(objNotaItem.Total_Produto);
            obj1030.Tipo_Lancamento = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1030.TipoLancamento.Mercadorias_ou_Servicos_Adquiridos_Utilizados_Como_Insumos;
            obj1030.Data = objNotaItem.Nota_Fiscal_Terceiros.Data_Emissao;
            obj1030.Codigo_Situacao_Tributaria = Convert.ToInt32(objNotaItem.CST_ICMS.ID);
            obj1030.CFOP = objNotaItem.CFOPP.ID;
            obj1030.Valor_Bruto_Produto = Convert.ToDecimal(objNotaItem.Total_Produto);
            obj1030.Valor_Desconto = Convert.ToDecimal(objNotaItem.Desconto_Rateado);
            obj1030.Valor_Unitario = Convert.ToDecimal(objNotaItem.Unitario);
            obj1030.Valor_Contabil_Produto = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor);

            obj1030.Base_Calculo_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_BC);
            obj1030.Aliquota_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Aliquota);
            obj1030.Valor_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Valor);

            // ST fields are filled only when the ST base is positive.
            if (objNotaItem.ICMS_BC_ST > 0)
            {
                obj1030.Base_Calculo_ICMS_ST = Convert.ToDecimal(objNotaItem.ICMS_BC_ST);
                obj1030.Aliquota_Substituicao_Tributaria = Convert.ToDecimal(objNotaItem.ICMS_Aliquota_ST);
                obj1030.Valor_SUBTRI = Convert.ToDecimal(objNotaItem.ICMS_Valor_ST);
            }

            // With no IPI value and no IPI credit, the record uses code 49, a zero rate, an
            // enquadramento falling back to '999', and the product total as other IPI. With a
            // positive IPI value, it uses the item's IPI CST, credit rate and credit value, and
            // puts the whole accounting value into other IPI when no credit is taken. An item with
            // an IPI credit but no positive IPI value matches neither branch and keeps the product
            // total as its base.
            if (objNotaItem.IPI_CREDITO_Valor == 0 && objNotaItem.IPI_Valor == 0)
            {
                obj1030.Valor_IPI = 0.00M;
                obj1030.Codigo_Tributacao_IPI = 49;
                obj1030.Aliquota_IPI = 0.00M;
                obj1030.Enquadramento_IPI = objNotaItem.Produto.SPED_Codigo_Enquadramento_IPI?.ID?.ToString() ?? "999";
                obj1030.Base_Calculo = Convert.ToDecimal(objNotaItem.IPI_CREDITO_BC);
                obj1030.Valor_Outras_IPI = Convert.ToDecimal(objNotaItem.Total_Produto);
            }
            else if (objNotaItem.IPI_Valor > 0)
            {
                obj1030.Valor_IPI = Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor);
                obj1030.Codigo_Tributacao_IPI = Convert.ToInt32(objNotaItem.CST_IPI.ID);
                obj1030.Aliquota_IPI = Convert.ToDecimal(objNotaItem.IPI_CREDITO_Aliquota);
                obj1030.Enquadramento_IPI = objNotaItem.Produto.SPED_Codigo_Enquadramento_IPI?.ID?.ToString() ?? "";
                obj1030.Base_Calculo = Convert.ToDecimal(objNotaItem.IPI_CREDITO_BC);

                if (objNotaItem.IPI_CREDITO_Valor <= 0)
                    obj1030.Valor_Outras_IPI = obj1030.Valor_Contabil_Produto;
            }

            // The PIS and COFINS parts are gated on the item's tax value but filled from the
            // credit fields. A positive tax with zero credit therefore still writes a CST with
            // zero base and value.
            if (objNotaItem.PIS_Valor > 0)
            {
                obj1030.CST_PIS = Convert.ToInt32(objNotaItem.CST_PIS.ID);
                obj1030.Base_Calculo_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_BC);
                obj1030.Aliquota_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_Aliquota);
                obj1030.Valor_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_Valor);
            }

            if (objNotaItem.COFINS_Valor > 0)
            {
                obj1030.CST_COFINS = Convert.ToInt32(objNotaItem.CST_COFINS.ID);
                obj1030.Base_Calculo_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_BC);
                obj1030.Aliquota_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Aliquota);
                obj1030.Valor_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Valor);
            }

            obj1030.Unidade_Comercializada = objNotaItem.Produto.Unidade_Medida.ID;
            obj1030.Movimentacao_Fisica_Produto = true;
            obj1030.Descricao_Complementar = objNotaItem.Produto?.Descricao;

            obj1030.Valor_Frete = Convert.ToDecimal(objNotaItem.Frete_Rateado);
            obj1030.Valor_Seguro = 0;
            obj1030.Valor_Despesas_Acessorias = Convert.ToDecimal(objNotaItem.Despesas_Acessorias_Rateado);
            obj1030.Numero_DI = "";

            // CEST is converted only when it is not exactly empty, and only its digits are kept,
            // so '01.003.00' gives 100300.
            if (objNotaItem.Produto.Codigo_CEST != string.Empty)
            {
                obj1030.Codigo_CEST = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaItem.Produto.Codigo_CEST));
            }

            // Identificador repeats the product code, the same value the product's 0100 uses.
            obj1030.Identificador = obj1030.Codigo_Produto;
            objRegistro_1000.Registros_1030.Add(obj1030);
        }




        public static void AdicionarRegistro1040(CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000)
        {
        }

        /// <summary>
        /// Retorna código do item baseado no tipo de nota fiscal
        /// </summary>
        private static string ObterCodigoItemTabela(int codigoEspecie)
        {
            // Maps a species number to a three-digit item code. 1 and 55 share '001', and any
            // unlisted value, including 0, also gets '001'.
            switch (codigoEspecie)
            {
                case 1:
                    return "001";
                case 21:
                    return "010";
                case 22:
                    return "011";
                case 28:
                    return "002";
                case 55:
                    return "001";
                case 57:
                    return "020";
                case 6:
                    return "012";
                default:
                    return "001";
            }
        }

        /// <summary>
        /// Retorna descrição da atividade baseado no tipo de nota fiscal
        /// </summary>
        private static string ObterDescricaoAtividade(int codigoEspecie)
        {
            // Maps the same species numbers to a text label; unlisted values fall back to
            // 'Atividade comercial'.
            switch (codigoEspecie)
            {
                case 1:
                    return "Comercialização de mercadorias";
                case 21:
                    return "Prestação de serviços eletrônicos";
                case 22:
                    return "Prestação de serviços";
                case 28:
                    return "Venda no varejo";
                case 55:
                    return "Comercialização de mercadorias";
                case 57:
                    return "Serviços de transporte";
                case 6:
                    return "Prestação de serviços";
                default:
                    return "Atividade comercial";
            }
        }

        /// <summary>
        /// Retorna a alíquota interestadual conforme as UFs de origem e destino
        /// </summary>
        private static decimal ObterAliquotaInterestadual(string ufOrigem, string ufDestino)
        {
            // Returns 12 when both UFs are in the list, 7 when only the origin is, and 12
            // otherwise, so SP to BA gives 7 and BA to SP gives 12. Comparison is exact, so
            // lower-case or padded codes count as outside the list.
            string[] regioesExcecao = { "RS", "SC", "PR", "SP", "RJ", "ES", "MG" };
            bool origemEh_Excecao = regioesExcecao.Contains(ufOrigem);
            bool destinoEh_Excecao = regioesExcecao.Contains(ufDestino);

            if (origemEh_Excecao && destinoEh_Excecao)
                return 12;
            else if (origemEh_Excecao && !destinoEh_Excecao)
                return 7;
            else
                return 12;
        }

        /// <summary>
        /// Valida se a soma dos impostos 1020 bate com o valor contábil da nota,
        /// gera log para conferência
        /// </summary>
        private static void ValidarImposto_GerarLog(
            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000,
            clsNota_Fiscal_Terceiros objNotaFiscalTerceiro,
            DateTime dData_Inicio,
            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto tipoImposto)
        {
            try
            {
                // Sums the accounting value of the 1020 records of the given tax and compares it
                // with the document total, treating null as 0. A difference above 0.10 is logged,
                // e.g. 1000.00 against 999.85.
                decimal somaTotalImpostos = objRegistro_1000.Registros_1020
                    .Where(r => r.Codigo_Imposto == tipoImposto)
                    .Sum(r => r.Valor_Contabil ?? 0);

                decimal valorContabilNota = objRegistro_1000.Valor_Contabil ?? 0;
                decimal diferenca = Math.Abs(valorContabilNota - somaTotalImpostos);
                decimal tolerancia = 0.10M;

                if (diferenca > tolerancia)
                {
                    // Divergences are appended as one pipe-separated line to a monthly file under
                    // C:\Temp, named from the start date as yyyyMM; the folder is created if
                    // missing. Any exception, including file errors, is caught and only written to
                    // debug output, so the export continues.
                    string pastaLog = @"C:\Temp";
                    System.IO.Directory.CreateDirectory(pastaLog);

                    string nomeArquivo = $"Validacao_Impostos_{dData_Inicio.ToString("yyyyMM")}.txt";
                    string caminhoCompleto = Path.Combine(pastaLog, nomeArquivo);

                    System.Text.StringBuilder linha = new System.Text.StringBuilder();
                    linha.AppendFormat("{0:dd/MM/yyyy HH:mm:ss}|", DateTime.Now);
                    linha.AppendFormat("IMPOSTO:{0}|", tipoImposto.ToString());
                    linha.AppendFormat("NF:{0}|", objNotaFiscalTerceiro.Numero);
                    linha.AppendFormat("Serie:{0}|", objNotaFiscalTerceiro.Serie);
                    linha.AppendFormat("Fornec:{0}|", objRegistro_1000.Inscricao_Fornecedor);
                    linha.AppendFormat("VlrNota:{0:N2}|", valorContabilNota);
                    linha.AppendFormat("Soma1020:{0:N2}|", somaTotalImpostos);
                    linha.AppendFormat("Dif:{0:N2}", diferenca);
                    linha.AppendLine();

                    System.IO.File.AppendAllText(caminhoCompleto, linha.ToString());

                    System.Diagnostics.Debug.WriteLine(
                        $"⚠️ DIVERGÊNCIA {tipoImposto} - NF:{objNotaFiscalTerceiro.Numero} - " +
                        $"Dif: R$ {diferenca:N2}"
                    );
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine(
                        $"✓ {tipoImposto} OK - NF:{objNotaFiscalTerceiro.Numero} - Dif: R$ {diferenca:N4}"
                    );
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Erro ao validar {tipoImposto}: {ex.Message}");
            }
        }

        /// <summary>
        /// Classe auxiliar para acumular valores de impostos
        /// </summary>
        public class ImpostoAcumulado
        {
            /// <summary>
            /// Holds the running sums for one tax-and-rate bucket. TipoImposto, Aliquota, CFOP,
            /// Aliquota_Interestadual and CST_ICMS come from the first item, while the decimal
            /// totals are summed. CST_ICMS is set only for ICMS buckets.
            /// </summary>
            public CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto TipoImposto { get; set; }
            public decimal Aliquota { get; set; }
            public decimal BaseCalculo { get; set; }
            public decimal ValorImposto { get; set; }
            public decimal ValorContabil { get; set; }
            public decimal Valor_IPI_Credito { get; set; }
            public decimal Valor_IPI { get; set; }
            public int CFOP { get; set; }
            public decimal? Aliquota_Interestadual { get; set; }
            public int? CST_ICMS { get; set; }

            /// <summary>
            /// Initialized inline, so AcumularImposto can add descriptions to a new bucket without
            /// further setup.
            /// </summary>
            public List<string> Descricoes { get; set; } = new List<string>();
        }
    }
}
