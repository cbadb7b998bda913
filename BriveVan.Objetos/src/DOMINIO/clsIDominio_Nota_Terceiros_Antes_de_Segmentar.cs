/*
 * Turns the incoming fiscal documents of one branch and date range into register records on
 * objDominio.Registro_0000 for export. For each document it first adds the master records it has
 * not met yet: participant, product, group, account and department. Each of these is guarded by an
 * Existe_Registro_ lookup on its key. It then builds one 1000 note record with its child records
 * and appends it last. Per-item tax values are grouped by AcumularImposto into a dictionary,
 * turned into 1020 records only after all items are read, and checked against the note by
 * ValidarImposto_GerarLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Objetos.DOMINIO
{
    /// <summary>
    /// Holds no instance state; the export runs through static methods that share data only through
    /// their parameters and the objDominio object passed down.
    /// </summary>
    public class clsIDominio_Nota_Terceiros_Antes_de_Segmentar
    {
        public clsIDominio_Nota_Terceiros_Antes_de_Segmentar()
        {
        }

        /// <summary>
        /// Builds records for every document entered from the first second of dData_Inicio's day to
        /// the last second of dData_Final's day for branch objFilialEspecifica.ID. Everything is
        /// appended to objDominio.Registro_0000, and 1000 records are added without checking for an
        /// existing one. Calling it twice for the same period on the same object therefore adds the
        /// notes twice. Any conversion or lookup failure throws out of the method and stops the
        /// remaining documents.
        /// </summary>
        private static void clsIDominio_Nota_Terceiros(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.Dominio.Std.BLC_Dominio objDominio, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final)
        {
            System.Data.DataSet objTabelaFiscal;
            System.Text.StringBuilder objQuery;
            string TipoCFOP = "";

            objQuery = new System.Text.StringBuilder();
            objQuery.Append("SELECT fiin_fimo_fkey, ");
            // The CASE sorts each document model code into a category returned as
            // Tipo_Nota_Fiscal. Only TRANSPORTE and SERVICOS change what the loop below does. CASE
            // takes the first matching branch, so '28', listed under both SERVICOS and
            // CONTA_CONSUMO, yields SERVICOS. A code such as '55' yields MERCADORIAS, and any
            // unlisted code yields NAO_IDENTIFICADO.
            objQuery.Append("CASE ");
            objQuery.Append("WHEN fiin_fimo_fkey IN('1', '01', '1B', '4', '04', '55', '65') THEN 'MERCADORIAS' ");
            objQuery.Append("WHEN fiin_fimo_fkey IN('3', '03', '3A', '3B', '21', '22', 'SV', '28') THEN 'SERVICOS'  ");
            objQuery.Append("WHEN fiin_fimo_fkey IN('7', '07', '8', '08', '08B', '09', '10', '11', '26', '27', '57', '67') THEN 'TRANSPORTE' ");
            objQuery.Append("WHEN fiin_fimo_fkey IN('13', '14', '15', '16', '31') THEN 'BILHETE_PASSAGEM' ");
            objQuery.Append("WHEN fiin_fimo_fkey IN('6', '06', '28', '29') THEN 'CONTA_CONSUMO' ");
            objQuery.Append("WHEN fiin_fimo_fkey IN('17', '18', '20', '23', '24', '25', '30') THEN 'OUTROS_DOCUMENTOS' ");
            objQuery.Append("ELSE 'NAO_IDENTIFICADO' ");
            objQuery.Append("END AS Tipo_Nota_Fiscal, ");
            objQuery.Append("    dist_stat, cust_stat, fiin_code, topa_pkey, fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            objQuery.Append("    dist_code, dist_upda_date, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            objQuery.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            objQuery.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            objQuery.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            objQuery.Append("    cafl_code, cafl_desc, cafl_classificacao, cafl_conta_contabil, ");
            // Each correlated subquery sums one credit column over the document's items. ISNULL
            // turns the NULL of a document without items into 0, so the later Convert.ToDecimal on
            // Credito_PIS and Credito_COFINS always gets a number.
            objQuery.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            objQuery.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            objQuery.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            objQuery.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            objQuery.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            objQuery.Append("FROM Fiscal_Document_In ");
            objQuery.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            objQuery.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            objQuery.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // The derived table collapses all payables of a document into one row with MAX, so the
            // LEFT JOIN yields at most one payable row per document and never multiplies
            // documents. topa_pkey is the highest payable key, and each cash-flow column is its
            // own maximum over the document's payables. Documents without payables still appear,
            // with NULL in these columns.
            objQuery.Append("LEFT JOIN (SELECT topa_fiin_fkey, Max(topa_pkey) as topa_pkey , MAX(cafl_code) AS cafl_code, MAX(cafl_desc) AS cafl_desc, MAX(cafl_classificacao) AS cafl_classificacao, MAX(cafl_conta_contabil) AS cafl_conta_contabil FROM Account_ToPay INNER JOIN Cash_Flow ON topa_cafl_fkey = cafl_pkey  WHERE NOT topa_fiin_fkey IS NULL GROUP BY topa_fiin_fkey ) AS X_Fiin_Topa ON fiin_pkey = topa_fiin_fkey ");
            // Full-day range: the start date is formatted at 00:00:00 and the end date at
            // 23:59:59, so both end days are included whatever time of day the DateTime arguments
            // carry.
            objQuery.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // The customer is LEFT JOINed, so cust_stat is NULL when there is none and its
            // comparison is unknown; such a row stays only if dist_stat is not 'EX'. With a
            // customer present, the row drops only when both statuses are 'EX'.
            objQuery.Append("    AND (dist_stat<>'EX' or cust_stat<>'EX') ");
            // Documents with an empty model code, '57' or 'SV' are filtered out here, so no row
            // reaching the loop carries those codes.
            objQuery.Append("    AND fiin_fimo_fkey NOT IN ('','57','SV')");
            objQuery.AppendFormat("    AND fiin_site = '{0}'", Escapar_Sql(objFilialEspecifica.ID));

            // Each row of the first table is one document; everything built below for that row
            // ends in one Registro_1000 appended at the end of the iteration.
            objTabelaFiscal = objConexao.Carregar_DataSet(objQuery.ToString());
            foreach (System.Data.DataRow objLinha in objTabelaFiscal.Tables[0].Rows)
            {
                // TipoCFOP holds the category from the CASE, not a CFOP. It decides whether a 0030
                // transport record is made and how SPED_Genero is set for products.
                TipoCFOP = objLinha["Tipo_Nota_Fiscal"].ToString();
                // The document is loaded again as an object by its key. Its items, emitter,
                // referenced notes and payable titles feed the child records, while the header
                // totals come from the query row.
                clsNota_Fiscal_Terceiros objNotaFiscalTerceiros = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNotaFiscalTerceiros.Pkey = objLinha["fiin_pkey"].ToString();
                objNotaFiscalTerceiros.Carregar();

                string Inscricao = string.Empty;
                string FornecedorCliente = string.Empty;
                // The participant key Inscricao comes from the distributor's document when the
                // document has no customer, else from the customer's. When Pegar_Numeros returns
                // empty, a prefixed code is used instead, so dist_code 123 gives "FOR123".
                // FornecedorCliente records which side was taken and selects the branch below.
                if (objLinha["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    Inscricao = CALTARIX.Funcoes.Texto.Pegar_Numeros(objLinha["dist_docu_01"].ToString());
                    if (Inscricao == "") { Inscricao = "FOR" + objLinha["dist_code"].ToString(); }
                    FornecedorCliente = "F";
                }
                else
                {
                    Inscricao = CALTARIX.Funcoes.Texto.Pegar_Numeros(objLinha["cust_docu_01"].ToString());
                    if (Inscricao == "") { Inscricao = "CLI" + objLinha["cust_code"].ToString(); }
                    FornecedorCliente = "C";
                }
                // The 0020 block, with its 0030 and 0021 records, runs only for the first document
                // of each Inscricao in this export. Later documents from the same participant go
                // straight to the items.
                if (!objDominio.Registro_0000.Existe_Registro_0020(Inscricao))
                {
                    CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020 reg = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020();

                    // The customer object is created in either case, but on the supplier side its
                    // ID is the empty Cust_Pkey and it is only loaded in the "C" branch.
                    clsCliente objCliente = new clsCliente(null, objConexao);
                    objCliente.ID = objLinha["Cust_Pkey"].ToString();

                    // FornecedorCliente is always "F" or "C" here, so exactly one of the two
                    // branches runs. When Carregar returns false, reg keeps its default values and
                    // is still added to Registros_0020 further down.
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(FornecedorCliente, 1) == "C")
                    {
                        if (objCliente.Carregar())
                        {
                            reg.Inscricao = Inscricao;
                            reg.Razao_Social = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objCliente.Razao_Social));

                            // Without a trade name, the nickname is the first word of the cleaned
                            // company name, so "ALFA COMERCIO LTDA" gives "ALFA".
                            if (objCliente.Fantasia.Trim().ToString() != "")
                                reg.Apelido = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objCliente.Fantasia));
                            else
                                reg.Apelido = reg.Razao_Social.Split(' ')[0].Trim().ToString();

                            // The country is set only when both the city and the country objects
                            // exist. This branch reads Codigo_Dominio, while the supplier branch
                            // reads Codigo_BACEN.
                            if (objCliente.Endereco_Comercial.Cidade != null && objCliente.Endereco_Comercial.Cidade.Pais != null)
                            {
                                reg.Codigo_Pais = Convert.ToInt32(objCliente.Endereco_Comercial.Cidade.Pais.Codigo_Dominio);
                            }

                            reg.Inscricao = Inscricao;
                            reg.Inscricao_Estadual = objCliente.IE_RG;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                // A blank IBGE code gives 999999; any other code is parsed as an
                                // integer, and a non-numeric one throws. Without a city,
                                // Codigo_Municipio stays unset.
                                reg.Codigo_Municipio = String.IsNullOrWhiteSpace(objCliente.Endereco_Comercial?.Cidade?.Codigo_IBGE) ? 999999 : Convert.ToInt32(objCliente.Endereco_Comercial.Cidade.Codigo_IBGE);
                            }
                            reg.Inscricao_Suframa = objCliente.SUFRAMA;
                            reg.Endereco = objCliente.Endereco_Comercial.Logradouro;
                            reg.Numero_Endereco = CALTARIX.Funcoes.Texto.Pegar_Numeros(objCliente.Endereco_Comercial.Numero);
                            reg.Complemento = objCliente.Endereco_Comercial.Complemento;
                            reg.Bairro = objCliente.Endereco_Comercial.Bairro;
                            reg.Contribuinte_CPRB = false;

                            reg.CEP = objCliente.Endereco_Comercial.CEP;


                            // A participant counts as an ICMS contributor when its state
                            // registration is neither blank nor "ISENTO" after trimming and
                            // upper-casing. So "isento " counts as not a contributor.
                            if (reg.Inscricao_Estadual.Trim() != "" && reg.Inscricao_Estadual.Trim().ToUpper() != "ISENTO")
                                reg.Contribuinte_ICMS = true;
                            else
                                reg.Contribuinte_ICMS = false;
                        }
                    }
                    // The supplier branch fills more fields than the customer one: UF, legal
                    // nature, tax regime, accounting account and registration date are only set
                    // here.
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(FornecedorCliente, 1) == "F")
                    {
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = objLinha["Dist_Pkey"].ToString();

                        if (objFornecedor.Carregar())
                        {
                            reg.Inscricao = Inscricao;
                            reg.Razao_Social = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objFornecedor.Razao_Social));

                            if (objFornecedor.Fantasia.Trim().ToString() != "")
                                reg.Apelido = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objFornecedor.Fantasia));
                            else
                                reg.Apelido = reg.Razao_Social.Split(' ')[0].Trim().ToString();

                            if (objFornecedor.Endereco_Comercial.Cidade != null && objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                            {
                                reg.Codigo_Pais = Convert.ToInt32(objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN);
                            }

                            reg.Inscricao = Inscricao;
                            reg.Inscricao_Estadual = objFornecedor.IE_RG;

                            // Unlike the customer side, an empty IBGE code leaves Codigo_Municipio
                            // unset instead of writing 999999.
                            if (objFornecedor.Endereco_Comercial.Cidade != null && objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE != string.Empty)
                            {
                                reg.Codigo_Municipio = Convert.ToInt32(objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE);
                            }

                            reg.Inscricao_Suframa = objFornecedor.SUFRAMA;
                            reg.Endereco = objFornecedor.Endereco_Comercial.Logradouro;
                            reg.Numero_Endereco = CALTARIX.Funcoes.Texto.Pegar_Numeros(objFornecedor.Endereco_Comercial.Numero);
                            reg.Complemento = objFornecedor.Endereco_Comercial.Complemento;
                            reg.Bairro = objFornecedor.Endereco_Comercial.Bairro;
                            reg.UF = objFornecedor.Endereco_Comercial.UF;
                            reg.Agropecuario = false;
                            reg.Natureza_Juridica = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020.TipoNaturezaJuridica.PessoaJuridicaOutros;

                            // Suppliers flagged Simples Nacional get that regime; all others,
                            // including those with a false flag, get CalculoPorEstimativa.
                            if (objFornecedor.Simples_Nacional == true)
                            {

                                reg.Regime_Apuracao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020.TipoRegimeApuracao.SIMPLES_NACIONAL;
                            }
                            else
                            {
                                reg.Regime_Apuracao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0020.TipoRegimeApuracao.CalculoPorEstimativa;
                            }

                            reg.Inscricao_Estadual_ST = "";
                            reg.Conta_Contabil = objFornecedor.Conta_Contabil;
                            // The registration date is the first day of dData_Inicio's month, so a
                            // start on the 15th gives day 1 of the same month. Products and
                            // accounts below use the same rule.
                            DateTime inicioPadrao = new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1);
                            reg.Data_Cadastro = inicioPadrao;
                            reg.Contribuinte_CPRB = false;

                            reg.CEP = objFornecedor.Endereco_Comercial.CEP;

                            if (reg.Inscricao_Estadual.Trim() != "" && reg.Inscricao_Estadual.Trim().ToUpper() != "ISENTO")
                                reg.Contribuinte_ICMS = true;
                            else
                                reg.Contribuinte_ICMS = false;
                        }
                    }

                    // Transport documents also get a 0030 copied from the finished 0020 fields,
                    // typed as CNPJ whatever document the participant has. It must come after both
                    // branches because it reads the values they set on reg.
                    if (TipoCFOP == "TRANSPORTE")
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0030 reg2 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0030();

                        reg2.Inscricao = reg.Inscricao;
                        reg2.Razao_Social = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(reg.Razao_Social));
                        reg2.Endereco = reg.Endereco;
                        reg2.Codigo_Municipio = reg.Codigo_Municipio.ToString();
                        reg2.UF = reg.UF;
                        reg2.Inscricao_Estadual = reg.Inscricao_Estadual;
                        reg2.Tipo_Inscricao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0030.TipoInscricao.CNPJ;
                        objDominio.Registro_0000.Registros_0030.Add(reg2);
                    }
                    // reg is stored after its 0030 but before the 0021 loop. The 0021 rows are
                    // then added to reg.Registros_0021 on the same object already in the list.
                    objDominio.Registro_0000.Registros_0020.Add(reg);

                    // The change date comes from the distributor row even when the participant is
                    // a customer. When its day falls within the period's first and last days, one
                    // 0021 is written per listed field that has a value.
                    DateTime atualizacao = Convert.ToDateTime(objLinha["dist_upda_date"]);
                    if (atualizacao.Date >= dData_Inicio.Date && atualizacao.Date <= dData_Final.Date)
                    {
                        foreach (var campo in new[] {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.RAZAO_SOCIAL,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.ENDERECO,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.COMPLEMENTO,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.NUMERO,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.BAIRRO,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.MUNICIPIO,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.PAIS,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.INSCRICAO_ESTADUAL,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.SUFRAMA,
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.CNPJ })
                        {
                            // No earlier value is read anywhere, so every 0021 carries an empty
                            // previous value and the record's current value as the new one.
                            string valorAnterior = "";
                            string valorNovo = "";
                            switch (campo)
                            {
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.RAZAO_SOCIAL: valorAnterior = ""; valorNovo = reg.Razao_Social ?? ""; break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.ENDERECO: valorAnterior = ""; valorNovo = reg.Endereco ?? ""; break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.COMPLEMENTO: valorAnterior = ""; valorNovo = reg.Complemento ?? ""; break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.NUMERO: valorAnterior = ""; valorNovo = reg.Numero_Endereco ?? ""; break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.BAIRRO: valorAnterior = ""; valorNovo = reg.Bairro ?? ""; break;
                                // Codigo_Municipio and Codigo_Pais may be unset. ?. then gives
                                // null, and ?? turns it into an empty string, which the blank
                                // check below skips.
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.MUNICIPIO: valorAnterior = ""; valorNovo = reg.Codigo_Municipio?.ToString() ?? ""; break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.PAIS: valorAnterior = ""; valorNovo = reg.Codigo_Pais?.ToString() ?? ""; break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.INSCRICAO_ESTADUAL: valorAnterior = ""; valorNovo = reg.Inscricao_Estadual ?? ""; break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.SUFRAMA: valorAnterior = ""; valorNovo = reg.Inscricao_Suframa ?? ""; break;
                                case CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021.TipoCampoAlterado.CNPJ: valorAnterior = ""; valorNovo = reg.Inscricao ?? ""; break;
                            }

                            // Blank fields produce no 0021, so a participant without a complement
                            // or SUFRAMA number gets fewer than ten rows.
                            if (!string.IsNullOrWhiteSpace(valorNovo))
                            {
                                CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021 linha = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0021();
                                linha.Data_Alteracao = atualizacao;
                                linha.Campo_Alterado = campo;
                                linha.Valor_Anterior_Alteracao = valorAnterior;
                                linha.Valor_Posterior_Alteracao = valorNovo;
                                reg.Registros_0021.Add(linha);
                            }
                        }
                    }
                }

                // Per item, the product 0100 (with its 0120), family group 0160 and account 0200
                // are added, each once per key across the whole export.
                foreach (clsNota_Fiscal_Terceiros_Item objNotaItem in objNotaFiscalTerceiros.Itens_Nota)
                {
                    // Keyed by product code, so a product bought in several documents gets one
                    // 0100 built from the first item seen. Its group code can still be changed
                    // later by the accumulator step of any document containing it.
                    if (!objDominio.Registro_0000.Existe_Registro_0100(objNotaItem.Produto.Codigo))
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100 reg = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100();

                        reg.Codigo_Produto = objNotaItem.Produto.Codigo;
                        reg.Descricao_Produto = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNotaItem.Produto.Descricao));
                        reg.Codigo_NBM = "";
                        reg.Codigo_NCM = objNotaItem.Produto.NCM;
                        reg.Codigo_NCM_Exterior = 0;
                        reg.Codigo_Barras = objNotaItem.Produto.Codigo_GTIN;
                        reg.Codigo_Imposto_Importacao = 0;
                        // "11" is only the default group. When the document's accumulator loads,
                        // every product of the document has this replaced with the accumulator's
                        // group.
                        reg.Codigo_Grupo_Produtos = "11";
                        reg.Unidade_Medida = objNotaItem.Unidade_Medida.ID;
                        reg.Unidade_Medida_Inventaria_Diferente = false;
                        reg.Tipo_Produto = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.TipoProduto.REVENDA;
                        reg.Tipo_Arma_Fogo = null;
                        reg.Descricao_Arma_Fogo = null;
                        reg.Tipo_Medicamento = null;


                        // CFOPs 1.124 and 2.124 are never flagged as ISSQN services, whatever the
                        // product says; all other CFOPs follow the product's Eh_Servico flag.
                        if (objNotaItem.CFOPP.ID == "1.124" || objNotaItem.CFOPP.ID == "2.124")
                            reg.Servico_Tributado_ISSQN = false;
                        else if (objNotaItem.Produto.Eh_Servico == true)
                            reg.Servico_Tributado_ISSQN = true;
                        else
                            reg.Servico_Tributado_ISSQN = false;

                        reg.Codigo_Chassi_Veiculo = null;
                        reg.Valor_Unitario = 0;
                        reg.Quantidade_Inicial_Estoque = 0;
                        reg.Valor_Inicial_Estoque = 0;
                        // The CST is converted with Convert.ToInt32, so a non-numeric ID throws a
                        // FormatException and ends the run; the two rates are converted to
                        // decimal.
                        reg.Codigo_Situacao_Tributaria_ICMS = Convert.ToInt32(objNotaItem.CST_ICMS.ID);
                        reg.Aliquota_ICMS = Convert.ToDecimal(objNotaItem.ICMS_Aliquota);
                        reg.Aliquota_IPI = Convert.ToDecimal(objNotaItem.IPI_Aliquota);
                        reg.Periodicidade_IPI = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.PeriodicidadeIPI.MENSAL;
                        reg.Observacao = "";
                        reg.Exporta_Produto_DNF = false;
                        reg.Ex_TIPI = "";
                        reg.DNF_Codigo_Especie_Produto = null;
                        reg.DNF_Unidade_Medida_Padrao = null;
                        reg.DNF_Fator_Conversao = null;
                        reg.DNF_Codigo_Produto = null;
                        reg.DNF_Capacidade_Volumetrica = null;
                        reg.SEDIC_Codigo_EAN = "";
                        reg.SEDIC_Codigo_Produto_Relevante = null;
                        reg.SCANC_Gerar_SCANC = false;
                        reg.SCANC_Codigo_Produto = null;
                        reg.SCANC_Contem_Gasolina_A = null;
                        reg.SCANC_Tipo_Produto = null;
                        reg.GRF_CTB_Gera_GRF_CTB = false;
                        reg.GRF_CTB_Codigo_Produto = null;
                        reg.DIEF_Unidade = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.UnidadeDIEF.Unidade;
                        reg.DIEF_Tipo_Produto_Servico = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.TipoProdutoServicoDIEF.NORMAL;
                        reg.ST88_Informa_Registro_88ST = false;
                        reg.ST88_Codigo_Produto_Tabela_Sefaz = null;
                        reg.GO_Informacoes_Complementares_IPM_DPI = "";
                        reg.GO_Codigo_Produto_Servico_IPM_DPI = null;
                        reg.GO_Produto_Relacionado = null;
                        reg.AM_Cesta_Basica = false;
                        reg.AM_Codigo_Produto_DAM = null;
                        reg.RS_Produto_Incluido_Substituicao_Tributaria = "";
                        reg.RS_Data_Inicio_Substituicao_Tributaria = null;
                        reg.RS_Produto_Preco_Tabelado = null;
                        reg.RS_Valor_Unitario_Substituicao_Tributaria = null;
                        reg.RS_MVA_Substituicao_Tributaria = null;
                        reg.RS_Grupo_Substituicao_Tributaria = null;
                        reg.PR_Equipamento_ECF = false;
                        reg.MS_Possui_Incentivo_Fiscal = false;
                        reg.DF_Produto_Sujeito_Regime_Especial = false;
                        reg.DF_Item_Padrao_Regime_Especial = null;
                        reg.PE_Tipo_Produto = null;
                        reg.SP_Controla_Ressarcimento_Cat_17_99 = false;
                        reg.SP_Data_Saldo_Inicial_Controle_Cat_17_99 = null;
                        reg.SP_Valor_Unitarios_Controle_Cat_17_99 = null;
                        reg.SP_Quantidade_Controle_Cat_17_99 = null;
                        reg.SP_Valor_Final_Controle_Cat_17_99 = null;

                        // For SERVICOS documents the genre is 0. Otherwise it is the first two
                        // characters of the NCM, so "84713012" gives 84 and a null NCM gives 0. An
                        // NCM shorter than two characters throws in Substring.
                        if (TipoCFOP == "SERVICOS")
                        {
                            reg.SPED_Genero = 0;
                            reg.SPED_Codigo_Servico = objNotaItem.Produto.Lista_Servico?.Codigo_Tributacao_Municipio?.ToString() ?? "";
                        }
                        else
                        {
                            reg.SPED_Genero = Convert.ToInt32(objNotaItem.Produto.NCM?.Substring(0, 2)?.ToString() ?? "0");
                        }
                        reg.SPED_Classificacao = 0;
                        // This assignment runs for every document type. The SERVICOS branch value
                        // is therefore written again unchanged, and non-service products also
                        // receive a code when their service list has one.
                        reg.SPED_Codigo_Servico = objNotaItem.Produto.Lista_Servico?.Codigo_Tributacao_Municipio?.ToString() ?? "";
                        // The SPED item type ID is parsed as an integer and cast to the enum; the
                        // cast does not check that the number is a defined member.
                        reg.SPED_Tipo_Item = (CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.TipoItemSPED)Convert.ToInt32(objNotaItem.Produto.SPED_Tipo_Item.ID);

                        // TryParse leaves the stock account null when the product's account code
                        // is missing or not an integer.
                        reg.SPED_Conta_Contabil_Estoque_Em_Seu_Poder = int.TryParse(objNotaItem.Produto.Codigo_Conta_Contabil_Analitica_Creditada_Debitada?.ToString(), out int contaEstoque) ? (int?)contaEstoque : null;
                        reg.SPED_Conta_Contabil_Estoque_Em_Poder_Terceiros = null;
                        reg.SPED_Conta_Contabil_Estoque_Terceiros_Em_Seu_Poder = null;
                        reg.SPED_Tipo_Receita = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.TipoReceitaSPED.Normal;
                        reg.SPED_Energia_Eletrica_Gas_Canalizado = 0;
                        DateTime inicioPadrao = new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1);
                        reg.Data_Cadastro = inicioPadrao;
                        reg.Produto_Escriturado_LMC = true;
                        reg.Codigo_Combustivel_Tabela_DF = "";
                        reg.Codigo_Combustivel_Tabela_ANP = "";
                        reg.Produto_Relacionado_Art_8_MP_540_2011 = false;
                        reg.Permitir_Descricao_Complementar_Notas = "S";
                        reg.Codigo_Atividade_INSS_Folha = "";
                        reg.DACON_Tipo_Produto = "";
                        reg.DACON_Credito_Presumido_Atividade_Agroindustriais = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100.CreditoPresumidoAgroindustrial.OutraSituacao;
                        reg.Desconsiderar = 0;
                        reg.SPED_Conta_Contabil_Estoque_Em_Processo = null;
                        reg.SPED_Conta_Contabil_Estoque_Historico_Em_Processo = null;
                        reg.SPED_Conta_Contabil_Estoque_Acabado = null;
                        reg.SPED_Conta_Contabil_Estoque_Historico_Acabado = null;
                        reg.Codigo_CEST = objNotaItem.Produto.Codigo_CEST;
                        reg.Registro_Exportacao_RE = null;
                        reg.Identificador = objNotaItem.Produto.Codigo;

                        // The record is stored before the conversion lookup; any 0120 found below
                        // is added to this same object's list.
                        objDominio.Registro_0000.Registros_0100.Add(reg);

                        // Reads the commercial unit and conversion factor from the pre-NFe detail
                        // lines that belong to this document and product.
                        objQuery = new System.Text.StringBuilder();
                        objQuery.Append("select ");
                        objQuery.Append("pdnfe_det_prod_cProd, ");
                        objQuery.Append("pdnfe_det_prod_fkey, ");
                        objQuery.Append("pdnfe_det_prod_uCom, ");
                        objQuery.Append("pdnfe_det_prod_qCom, ");
                        objQuery.Append("pdnfe_det_prod_Fator_Conversao ");
                        objQuery.Append("from Pre_DFe_NFe ");
                        objQuery.Append("inner join Pre_DFe_NFe_Det on pdnfe_det_pdnfe_id = pdnfe_id ");
                        objQuery.Append("inner join Pre_DFe_NFe_Det_Prod on pdnfe_det_prod_pdnfe_det_id = pdnfe_det_id ");
                        objQuery.AppendFormat("where pdnfe_fiin_id = '{0}' and pdnfe_det_prod_fkey = '{1}' ", Escapar_Sql(objNotaFiscalTerceiros.ID), Escapar_Sql(objNotaItem.Produto.Pkey));
                        foreach (System.Data.DataRow objLinhaFator in objConexao.Carregar_DataSet(objQuery.ToString()).Tables[0].Rows)
                        {
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0120 reg3 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0120();
                            reg3.Sigla_Unidade_Comercializada = objLinhaFator["pdnfe_det_prod_uCom"].ToString();
                            reg3.Fator_Conversao = Convert.ToDecimal(objLinhaFator["pdnfe_det_prod_Fator_Conversao"]);

                            // Only the first matching line is read, because of the break. Its 0120
                            // is kept only when its unit differs from the product's own unit. For
                            // a product in "UN", a line in "CX" with factor 12 adds a 0120, while
                            // a line in "UN" adds none.
                            if (reg3.Sigla_Unidade_Comercializada != objNotaItem.Produto.Unidade_Medida_ID)
                            {
                                reg.Registros_0120.Add(reg3);
                            }
                            break;
                        }
                    }

                    // Groups are keyed by the level-3 family ID. The description is the three
                    // family names joined with backslashes, level 1 first. A product without a
                    // full family chain throws on this path.
                    if (!objDominio.Registro_0000.Existe_Registro_0160(objNotaItem.Produto.Familia_Nivel_3.ID))
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0160 reg2 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0160();

                        reg2.Codigo_Reduzido = objNotaItem.Produto.Familia_Nivel_3.ID;
                        string Caminho = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNotaItem.Produto.Familia_Nivel_3.Familia_Nivel_2.Familia_Nivel_1.Nome + @"\" + objNotaItem.Produto.Familia_Nivel_3.Familia_Nivel_2.Nome + @"\" + objNotaItem.Produto.Familia_Nivel_3.Nome));
                        reg2.Descricao_Grupo = Caminho;

                        objDominio.Registro_0000.Registros_0160.Add(reg2);
                    }

                    // The account comes from the document's payable cash-flow row, so it is the
                    // same for every item. The query runs once per item, and only the first run
                    // can add a 0200. Items of a document without a payable look up an empty
                    // account code.
                    string Cafl_conta_contabil = objLinha["cafl_conta_contabil"]?.ToString() ?? "";
                    objQuery = new System.Text.StringBuilder();
                    System.Data.DataSet objTabelaPlano = new System.Data.DataSet();
                    objQuery.Append("SELECT ");
                    objQuery.Append("plcta_id, ");
                    objQuery.Append("plcta_data_alteracao, ");
                    objQuery.Append("plcta_plcnt_id, ");
                    objQuery.Append("plcta_analitico_sintetico, ");
                    objQuery.Append("plcta_nivel, ");
                    objQuery.Append("plcta_classificacao, ");
                    objQuery.Append("plcta_nome, ");
                    objQuery.Append("plcta_codigo_reduzido, ");
                    objQuery.Append("plcta_observacoes, ");
                    objQuery.Append("plcta_contador, ");
                    objQuery.Append("plcta_classificacao_aglutinada, ");
                    objQuery.Append("plcta_codigo_reduzido_aglutinada ");
                    objQuery.Append("FROM Cash_Flow ");
                    // The WHERE on a plan column drops Cash_Flow rows that have no match, so this
                    // LEFT JOIN behaves as an inner join. Several Cash_Flow rows may share the
                    // account, and only the first returned row is read.
                    objQuery.Append("LEFT JOIN EVRANO_Plano_Contas_Contabil ON cafl_conta_contabil = plcta_codigo_reduzido ");
                    objQuery.Append(String.Format("WHERE plcta_codigo_reduzido = '{0}' ", Escapar_Sql(Cafl_conta_contabil)));
                    objTabelaPlano = objConexao.Carregar_DataSet(objQuery.ToString());
                    if (objTabelaPlano.Tables.Count > 0 && objTabelaPlano.Tables[0].Rows.Count > 0)
                    {

                        string plcta_codigo_reduzido = objTabelaPlano.Tables[0].Rows[0]?["plcta_codigo_reduzido"]?.ToString() ?? "";
                        string plcta_classificacao = objTabelaPlano.Tables[0].Rows[0]?["plcta_classificacao"]?.ToString() ?? "";
                        string plcta_tipo = objTabelaPlano.Tables[0].Rows[0]?["plcta_analitico_sintetico"]?.ToString() ?? "";
                        string plcta_nome = objTabelaPlano.Tables[0].Rows[0]?["plcta_nome"]?.ToString() ?? "";
                        if (!objDominio.Registro_0000.Existe_Registro_0200(plcta_codigo_reduzido))
                        {
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200 regCC = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200();

                            regCC.Codigo_Reduzido = plcta_codigo_reduzido;
                            regCC.Classificacao_Contabil = plcta_classificacao;

                            // "A" gives TituloDeConta; any other value, including empty, gives
                            // Subtitulo.
                            if (plcta_tipo == "A")
                            {
                                regCC.Tipo = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200.TipoConta.TituloDeConta;
                            }
                            else
                            {
                                regCC.Tipo = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200.TipoConta.Subtitulo;
                            }
                            regCC.Descricao = plcta_nome;
                            DateTime inicioPadrao = new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1);
                            regCC.Data_Cadastro = inicioPadrao;
                            regCC.Situacao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0200.SituacaoConta.Normal;
                            regCC.Data_Inativacao = null;

                            objDominio.Registro_0000.Registros_0200.Add(regCC);
                        }
                    }
                }

                #region Registro_0230_0240

                // Obter contas contrapartidas
                string grupo = objLinha["topa_pkey"]?.ToString() ?? "";
                System.Text.StringBuilder objquery = new System.Text.StringBuilder();
                System.Data.DataSet objtabela = new System.Data.DataSet();
                objquery.Append("SELECT ");
                objquery.Append("acco_pkey, acco_code, acco_desc, acco_classificacao, acco_codigo_resumido ");
                objquery.Append("FROM Account_ToPay_Account ");
                objquery.Append("INNER JOIN Account on toac_acco_fkey=acco_pkey ");
                // Accounts linked to the document's payable, whose topa_pkey comes from the MAX in
                // the main query. With no payable, grupo is empty and only rows with an empty
                // payable key match.
                objquery.Append($@"WHERE toac_topa_fkey='{Escapar_Sql(grupo)}'");
                objtabela = objConexao.Carregar_DataSet(objquery.ToString());
                if (objtabela.Tables.Count > 0 && objtabela.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < objtabela.Tables[0].Rows.Count; i++)
                    {
                        // The department is the first Account whose classification starts with the
                        // same first character as the linked account, so "3.1.02" picks the first
                        // account starting with "3". With a classification present, the linked
                        // account itself matches, so the second table has a row. The query fixes
                        // no order, so which account comes first depends on the database.
                        string classificacao = objtabela.Tables[0].Rows[i]["acco_classificacao"]?.ToString().Substring(0, 1) ?? "";

                        System.Text.StringBuilder objquery2 = new System.Text.StringBuilder();
                        System.Data.DataSet objtabela2 = new System.Data.DataSet();
                        objquery2.Append("SELECT ");
                        objquery2.Append("acco_pkey, acco_code, acco_desc, acco_classificacao, acco_codigo_resumido ");
                        objquery2.Append("FROM Account ");
                        objquery2.Append($@"WHERE LEFT(acco_classificacao, 1)='{Escapar_Sql(classificacao)}'");
                        objtabela2 = objConexao.Carregar_DataSet(objquery2.ToString());

                        string departamento = objtabela2.Tables[0].Rows[0]["acco_code"]?.ToString() ?? "";
                        string departamentoDescription = objtabela2.Tables[0].Rows[0]["acco_desc"]?.ToString() ?? "";
                        string Plano_contas = objtabela.Tables[0].Rows[i]["acco_code"]?.ToString() ?? "";
                        string Plano_Contasdescription = objtabela.Tables[0].Rows[i]["acco_desc"]?.ToString() ?? "";

                        // Criar Registro 0230 – Departamento
                        if (!objDominio.Registro_0000.Existe_Registro_0230(departamento))
                        {
                            // Departments are keyed by the department account's code, so linked
                            // accounts sharing a first classification character share one 0230.
                            CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0230 dep = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0230();
                            dep.Codigo = departamento;
                            dep.Descricao = CALTARIX.Funcoes.Texto.Remover_Acentos(departamentoDescription);
                            objDominio.Registro_0000.Registros_0230.Add(dep);
                        }

                        // Criar Registro 0240 – Relacionamento Plano + Departamento
                        if (!String.IsNullOrEmpty(Plano_contas))
                        {

                            // The 0240 is keyed by account code only, so an account keeps the
                            // department of the first document that added it. Its registration
                            // date is the current time, not the period start used by the other
                            // master records.
                            if (!objDominio.Registro_0000.Existe_Registro_0240(Plano_contas))
                            {
                                CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0240 rel = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0240();
                                rel.Codigo = Plano_contas;
                                rel.Descricao = CALTARIX.Funcoes.Texto.Remover_Acentos(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(Plano_Contasdescription));
                                rel.Codigo_Departamento = departamento;
                                rel.Data_Cadastro = DateTime.Now;
                                objDominio.Registro_0000.Registros_0240.Add(rel);
                            }
                        }
                    }
                }

                #endregion
                // The note record takes its header values from the query row and its items and
                // references from the loaded note object. It is added to Registros_1000 only at
                // the end of this iteration.
                CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000();
                // "SV" is mapped to species "3"; any other model code is copied unchanged.
                if (objLinha["fiin_fimo_fkey"].ToString() == "SV")
                {
                    objRegistro_1000.Codigo_Especie = "3";
                }
                else
                {
                    objRegistro_1000.Codigo_Especie = objLinha["fiin_fimo_fkey"].ToString();
                }

                objRegistro_1000.Inscricao_Fornecedor = Inscricao;
                // The note CFOP is the first item's CFOP reduced to digits, so "1.102" gives 1102.
                // A note without items throws here.
                objRegistro_1000.CFOP = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaFiscalTerceiros.Itens_Nota[0].CFOPP.ID));
                // fiin_code must convert to an integer; the first and last numbers are the same
                // because each record covers a single document.
                objRegistro_1000.Numero_Documento = Convert.ToInt32(objLinha["fiin_code"]);
                objRegistro_1000.Numero_Documento_Final = Convert.ToInt32(objLinha["fiin_code"]);
                objRegistro_1000.Serie = objLinha["fiin_type"].ToString().Trim();
                objRegistro_1000.Data_Entrada = Convert.ToDateTime(objLinha["fiin_in___date"]);
                objRegistro_1000.Data_Emissao = Convert.ToDateTime(objLinha["fiin_date"]);
                objRegistro_1000.Valor_Contabil = Convert.ToDecimal(objLinha["fiin_valu"]);
                objRegistro_1000.Valor_Produtos = Convert.ToDecimal(objLinha["fiin_prod_valu"]);
                objRegistro_1000.Valor_Frete = Convert.ToDecimal(objLinha["fiin_tran_valu"]);
                objRegistro_1000.Valor_Seguro = Convert.ToDecimal(objLinha["fiin_insu_valu"]);
                objRegistro_1000.Valor_Despesas = Convert.ToDecimal(objLinha["fiin_disp_valu"]);
                // PIS and COFINS here are the summed item credits from the main query, not the
                // document's tax amounts.
                objRegistro_1000.Valor_PIS = Convert.ToDecimal(objLinha["Credito_PIS"]);
                objRegistro_1000.Valor_COFINS = Convert.ToDecimal(objLinha["Credito_COFINS"]);
                objRegistro_1000.Fato_Gerador_CRF = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000.FatoGerador.ENTRADA_POR_AQUISICAO_ANTES_DA_OCORRENCIA_DO_FATO_GERADOR;
                objRegistro_1000.Valor_IPI = Convert.ToDecimal(objLinha["fiin_tax2_valu"]);

                // The emitter's state registration comes from the supplier when there is one, else
                // from the customer.
                if (objNotaFiscalTerceiros.Emitente.Fornecedor == null)
                {
                    objRegistro_1000.Inscricao_Estadual_Fornecedor = objNotaFiscalTerceiros.Emitente.Cliente.IE_RG;
                }
                else
                {
                    objRegistro_1000.Inscricao_Estadual_Fornecedor = objNotaFiscalTerceiros.Emitente.Fornecedor.IE_RG;
                }

                objRegistro_1000.Possui_Beneficio_Fiscal = false;
                objRegistro_1000.Codigo_Situacao_Tributaria = 0;

                // The accumulator is looked up by the note CFOP and the first item's movement
                // suffix. A blank or missing suffix means 0, and a non-numeric one throws.
                clsDominio_Acumulador objAcumulador = new clsDominio_Acumulador(null, objConexao);

                objAcumulador.CFOP = objRegistro_1000?.CFOP ?? 0;

                string sufixo = objNotaFiscalTerceiros.Itens_Nota[0].Tipo_Movimento_Sufixo?.Sufixo ;

                objAcumulador.Sufixo = String.IsNullOrWhiteSpace(sufixo)
                                        ? 0
                                        : Convert.ToInt32(sufixo);

                // When found, its code goes to the note, and its group replaces the group of every
                // product of this document in Registros_0100. This includes products first added
                // by earlier documents, so the last document processed decides a shared product's
                // group. When not found, the code 8000 is used.
                if (objAcumulador.Carregar_Por_Cfop_Grupo())
                {
                    objRegistro_1000.Codigo_Acumulador = objAcumulador.Codigo_Acumulador;

                    foreach (clsNota_Fiscal_Terceiros_Item objNotaItem in objNotaFiscalTerceiros.Itens_Nota)
                    {
                        string codigoProduto = objNotaItem.Produto.Codigo;

                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_0100 prodNoRegistro = objDominio.Registro_0000.Registros_0100.FirstOrDefault(p => p.Codigo_Produto == codigoProduto);
                        if (prodNoRegistro != null)
                        {
                            prodNoRegistro.Codigo_Grupo_Produtos = objAcumulador.doca_reg_100_codigo_grupo.ToString();
                        }
                    }
                }
                else
                {
                    objRegistro_1000.Codigo_Acumulador = 8000;
                }

                // The access key is set only when present; otherwise Chave_NFe keeps its default.
                if (!String.IsNullOrEmpty(objLinha["fiin_nfe_chave_acesso"].ToString()))
                    objRegistro_1000.Chave_NFe = objLinha["fiin_nfe_chave_acesso"].ToString();

                objRegistro_1000.Modalidade_Frete = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000.ModalidadeFrete.SemOcorrenciaDeTransporte;
                objRegistro_1000.Emitente_Nota_Fiscal = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000.EmitenteNotaFiscal.Emissao_Terceiros;

                objRegistro_1000.Situacao_Nota = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000.SituacaoNota.Normal;
                objRegistro_1000.Observacao = "Nota fiscal de entrada - Sistema DOMINIO";

                // The bookkeeping date is the run's current day, not the document's entry date.
                DateTime dataAtual = DateTime.Now;

                // Atribui apenas a data (sem hora/minuto/segundo)
                objRegistro_1000.Data_Escrituracao = dataAtual.Date;

                System.Text.StringBuilder objQueryAdic = new System.Text.StringBuilder();
                System.Data.DataSet objTabelaAdic = new System.Data.DataSet();
                objQueryAdic.Append("SELECT ");
                objQueryAdic.Append("pdnfe_infAdic_infAdFisco, pdnfe_infAdic_infCpl ");
                objQueryAdic.Append("FROM Pre_DFe_NFe ");
                objQueryAdic.Append("INNER JOIN Pre_DFe_NFe_infAdic on pdnfe_infAdic_pdnfe_id = pdnfe_id ");
                objQueryAdic.Append(String.Format("WHERE pdnfe_fiin_id='{0}'", Escapar_Sql(objNotaFiscalTerceiros.ID)));
                // Each non-blank infAdFisco and infCpl text becomes a 1010 with the same
                // complementary code, and infCpl also becomes a 1015. Texts that are blank after
                // trimming add nothing.
                foreach (System.Data.DataRow objLinhaAdic in objConexao.Carregar_DataSet(objQueryAdic.ToString()).Tables[0].Rows)
                {
                    string infAdFisco = objLinhaAdic["pdnfe_infAdic_infAdFisco"].ToString().Trim();
                    string infCpl = objLinhaAdic["pdnfe_infAdic_infCpl"].ToString().Trim();

                    if (infAdFisco != string.Empty)
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010 reg = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010();
                        reg.Codigo_Informacao_Complementar = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010.CodigoInformacaoComplementar.CADASTRO_PRODUTO;
                        reg.Descricao = infAdFisco;
                        objRegistro_1000.Registros_1010.Add(reg);
                    }

                    if (infCpl != string.Empty)
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010 reg = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010();
                        reg.Codigo_Informacao_Complementar = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1010.CodigoInformacaoComplementar.CADASTRO_PRODUTO;
                        reg.Descricao = infCpl;
                        objRegistro_1000.Registros_1010.Add(reg);
                    }
                    if (infCpl != string.Empty)
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1015 obs = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1015();
                        obs.Codigo_Observacao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1015.CodigoObservacao.FINALIDADE_REGISTRO;
                        obs.Descricao = infCpl;
                        objRegistro_1000.Registros_1015.Add(obs);
                    }
                }

                #region Registro_1020

                // Tax buckets keyed by tax and rate. It is declared inside the document loop, so
                // each note starts with an empty set.
                Dictionary<string, ImpostoAcumulado> impostosAcumulados = new Dictionary<string, ImpostoAcumulado>();

                // 18 is used as the destination rate in the ST calculation and as the rate of the
                // ST_Fatura bucket.
                decimal aliquotaBase = 18;

                foreach (clsNota_Fiscal_Terceiros_Item objNotaItem in objNotaFiscalTerceiros.Itens_Nota)
                {
                    // Consulta os valores originais de rateio
                    System.Text.StringBuilder objQueryRateio = new System.Text.StringBuilder();
                    System.Data.DataSet objTabelaRateio = new System.Data.DataSet();

                    objQueryRateio.Append("SELECT ");
                    objQueryRateio.Append("fiit_pkey, ");
                    objQueryRateio.Append("fiit_qty, ");
                    objQueryRateio.Append("fiit_unit_pric, ");
                    objQueryRateio.Append("(fiit_qty * fiit_unit_pric) AS valor_item, ");
                    objQueryRateio.Append("fiin_disc_valu AS desconto_total, ");
                    // Discount share per item: the item's value over the sum of all item values,
                    // taken by the window SUM over the whole result, times the document discount,
                    // rounded to 2 places. Items of 300 and 700 with a discount of 50 get 15.00
                    // and 35.00. NULLIF and COALESCE give 0 when all items are worth zero.
                    objQueryRateio.Append("CAST( COALESCE( ((fiit_qty * fiit_unit_pric) / ");
                    objQueryRateio.Append("NULLIF(SUM(fiit_qty * fiit_unit_pric) OVER(), 0)) * fiin_disc_valu, 0) AS DECIMAL(18,2)) AS valor_rateado ");
                    objQueryRateio.Append("FROM fiscal_document_in ");
                    objQueryRateio.Append("INNER JOIN fiscal_document_in_item ON fiin_pkey = fiit_fiin_fkey ");
                    objQueryRateio.Append($"WHERE fiin_pkey = '{Escapar_Sql(objNotaItem.Nota_Fiscal_Terceiros.Pkey)}'");

                    objTabelaRateio = objConexao.Carregar_DataSet(objQueryRateio.ToString());

                    // Busca o desconto rateado correspondente a este item
                    System.Data.DataRow[] rows = objTabelaRateio.Tables[0].Select($"fiit_pkey = '{objNotaItem.Pkey}'");

                    // Desconto_Rateado must be set before AcumularImposto and
                    // AdicionarRegistro1030, which both read it.
                    objNotaItem.Desconto_Rateado = Convert.ToDecimal(rows[0]["valor_rateado"].ToString());

                    int cfop = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaItem.CFOPP.ID));

                    decimal aliquotaICMS = Convert.ToDecimal(objNotaItem.ICMS_Aliquota);

                    // Each item feeds four buckets: ICMS and IPI also carry the IPI credit and IPI
                    // value, while PIS and COFINS pass zeros. The item's own ICMS rate is passed
                    // as the interstate rate here, before the CFOP branch below may change
                    // aliquotaICMS.
                    AcumularImposto(impostosAcumulados, objNotaItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS,
                    Convert.ToDecimal(objNotaItem.ICMS_CREDITO_BC), Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Aliquota), Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Valor), cfop, aliquotaICMS,
                      Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor), Convert.ToDecimal(objNotaItem.IPI_Valor));

                    AcumularImposto(impostosAcumulados, objNotaItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.PIS,
                        Convert.ToDecimal(objNotaItem.PIS_CREDITO_BC),
                        Convert.ToDecimal(objNotaItem.PIS_CREDITO_Aliquota),
                        Convert.ToDecimal(objNotaItem.PIS_CREDITO_Valor), cfop, aliquotaICMS, 0, 0);

                    AcumularImposto(impostosAcumulados, objNotaItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.COFINS,
                        Convert.ToDecimal(objNotaItem.COFINS_CREDITO_BC),
                        Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Aliquota),
                        Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Valor), cfop, aliquotaICMS, 0, 0);

                    AcumularImposto(impostosAcumulados, objNotaItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.IPI,
                        Convert.ToDecimal(objNotaItem.IPI_CREDITO_BC),
                        Convert.ToDecimal(objNotaItem.IPI_CREDITO_Aliquota),
                        Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor), cfop, aliquotaICMS, Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor), Convert.ToDecimal(objNotaItem.IPI_Valor));

                    // For CFOPs 2556, 2551 and 2407, an ST amount is computed with interstate rate
                    // r of 4 when the origin is "1" or "2", else 12. With base B, base ST =
                    // B(1−r)/(1−0.18) and value = base ST×0.18 − B×r. B 1000 at 12% gives 1073.17
                    // and 73.17; at 4% it gives 1170.73 and 170.73. Only a positive value adds to
                    // the ST_Fatura bucket.
                    if (cfop == 2556 || cfop == 2551 || cfop == 2407)
                    {
                        if ((objNotaItem.CST_ICMS_Origem.ID == "1") || (objNotaItem.CST_ICMS_Origem.ID == "2"))
                            aliquotaICMS = 4;
                        else
                            aliquotaICMS = 12;

                        // The base adds IPI, expenses, freight and insurance shares to the product
                        // total; the discount share is not subtracted.
                        decimal baseICMSAntes = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor + objNotaItem.Despesas_Acessorias_Rateado + objNotaItem.Frete_Rateado + objNotaItem.Seguro_Rateado);

                        decimal aliquota_ST = 100.00m;
                        // With aliquota_ST at 100 the first term is the whole base, so
                        // ICMSIntrastate is the base minus the interstate ICMS.
                        decimal ICMSIntrastate = ((baseICMSAntes * (aliquota_ST / 100)) - (baseICMSAntes * (aliquotaICMS / 100)));

                        decimal B88 = aliquotaBase / 100;

                        decimal baseCalculoST = (ICMSIntrastate / (decimal.One - B88));
                        decimal valorICMSTotal = (baseCalculoST * B88) - (baseICMSAntes * (aliquotaICMS / 100));

                        if (valorICMSTotal > 0)
                        {
                            AcumularImposto(impostosAcumulados, objNotaItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ST_Fatura,
                                           baseCalculoST,
                                           aliquotaBase,
                                           valorICMSTotal,
                                           cfop, aliquotaICMS, 0, 0);
                        }
                    }

                    // One 1030 per item, written after that item's buckets are filled.
                    AdicionarRegistro1030(objRegistro_1000, objNotaItem);
                }

                // Após percorrer todos os itens:

                foreach (ImpostoAcumulado acumuloImp in impostosAcumulados.Values)
                {
                    // One 1020 per bucket. These are made only after every item is added, because
                    // the Outras and Isentas split needs the bucket totals.
                    AdicionarRegistro1020Acumulado(objRegistro_1000, acumuloImp);
                }
                // Only the ICMS and IPI totals are checked against the note; a mismatch goes to a
                // log file and does not stop the export.
                ValidarImposto_GerarLog(objRegistro_1000, objNotaFiscalTerceiros, dData_Inicio, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS);
                ValidarImposto_GerarLog(objRegistro_1000, objNotaFiscalTerceiros, dData_Inicio, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.IPI);

                #endregion

                #region Registro_1081

                // A referenced note with neither an own nor a third-party note attached produces
                // no 1081.
                foreach (clsNota_Fiscal_Referenciada objNotaReferencia in objNotaFiscalTerceiros.Notas_Fiscais_Referenciadas)
                {
                    if (objNotaReferencia.Nota_Fiscal_Propria != null || objNotaReferencia.Nota_Fiscal_Terceiros != null)
                    {
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081 reg = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081();

                        string NF_Emitente = string.Empty;

                        if (objNotaReferencia.Nota_Fiscal_Propria != null)
                        {
                            // For an own note, the operation follows its movement type. The
                            // participant field gets the current document's Inscricao. The key
                            // falls back to the manual key, then to an empty string.
                            reg.Operacao = (int)objNotaReferencia.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == (int)CALTARIX.Dominio.Std.TipoMovimento.Entrada ? CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoOperacao.NotasDeEntrada : CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoOperacao.NotasDeSaida;
                            reg.Emitente = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoEmitente.EmissaoTerceiros;

                            if (objNotaReferencia.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor == true)
                                NF_Emitente = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferencia.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                            else
                                NF_Emitente = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferencia.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);

                            reg.Cliente_Fornecedor = Inscricao;
                            reg.Modelo = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.ModeloDocumento.NOTA_FISCAL_ELETRONICA__NFE;
                            reg.Serie = objNotaReferencia.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                            reg.Sub_Serie = 0;
                            reg.Documento = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferencia.Nota_Fiscal_Propria.Numero));
                            reg.Data_Emissao = objNotaReferencia.Nota_Fiscal_Propria.Data_Emissao;
                            reg.Chave_NFe_CTe = objNotaReferencia.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica?.Chave_Acesso?.Chave_Acesso ?? objNotaReferencia.Chave_Acesso_Manual ?? "";
                        }
                        else if (objNotaReferencia.Nota_Fiscal_Terceiros != null)
                        {
                            // A third-party note is always an entry, and the participant is the
                            // digits of its emitter's CNPJ.
                            reg.Operacao = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoOperacao.NotasDeEntrada;
                            reg.Emitente = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.TipoEmitente.EmissaoTerceiros;

                            if (objNotaReferencia.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor == true)
                                NF_Emitente = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferencia.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            else
                                NF_Emitente = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferencia.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);

                            reg.Cliente_Fornecedor = NF_Emitente;
                            reg.Modelo = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1081.ModeloDocumento.NOTA_FISCAL_ELETRONICA__NFE;
                            reg.Serie = objNotaReferencia.Nota_Fiscal_Terceiros.Serie;
                            reg.Sub_Serie = 0;
                            reg.Documento = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferencia.Nota_Fiscal_Terceiros.Numero));
                            reg.Data_Emissao = objNotaReferencia.Nota_Fiscal_Terceiros.Data_Emissao;
                            reg.Chave_NFe_CTe = objNotaReferencia.Nota_Fiscal_Terceiros.Chave_Acesso?.Chave_Acesso ?? "";
                        }
                        objRegistro_1000.Registros_1081.Add(reg);
                    }
                }

                #endregion
                #region Registro_1090

                // A 1090 is written when either credit is positive. It uses fixed CST 50, PIS
                // 1.65% and COFINS 7.60%, with the note's own contábil, PIS and COFINS values.
                if (objRegistro_1000.Valor_PIS > 0 || objRegistro_1000.Valor_COFINS > 0)
                {
                    var reg1090 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1090
                    {
                        CST_PIS_COFINS = 50,
                        Base_Credito_PIS_COFINS = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1090.BaseCreditoPISCOFINS.COMPRAS_PARA_REVENDA_NAO_TRIBUTADAS,
                        Natureza_Receita = 1,
                        Valor_Contabil = objRegistro_1000.Valor_Contabil,
                        Exclusoes_PIS_COFINS = 0m,
                        Aliquota_PIS = 1.65m,
                        Aliquota_COFINS = 7.60m,
                        Quantidade_Tributada = 0,
                        Valor_Unidade_PIS = 0,
                        Valor_Unidade_COFINS = 0,
                        Valor_PIS = objRegistro_1000.Valor_PIS,
                        Valor_COFINS = objRegistro_1000.Valor_COFINS,
                        Natureza_Frete_PIS_COFINS = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1090.NaturezaFretePISCOFINS.COM_DIREITO_A_CREDITO
                    };
                    objRegistro_1000.Registros_1090.Add(reg1090);
                }

                #endregion
                #region Registro_1097

                // Freight above zero adds one 1097 with fixed freight, transport and payer
                // options.
                if (objRegistro_1000.Valor_Frete > 0)
                {
                    var reg1097 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097
                    {
                        Modalidade_Frete = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097.ModalidadeFrete.CIFProprioMaterialCliente,
                        Modalidade_Transporte = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097.ModalidadeTransporte.Pessoal,
                        Frete_Por_Conta = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1097.FretePorConta.INDEFINIDO,
                    };
                    objRegistro_1000.Registros_1097.Add(reg1097);
                }
                #endregion


                // The emitter's Simples flag is the supplier's when there is a supplier, else the
                // customer's, else false.
                if (objNotaFiscalTerceiros.Emitente.Fornecedor?.Simples_Nacional ?? objNotaFiscalTerceiros.Emitente.Cliente?.Simples_Nacional ?? false)
                {
                    System.Text.StringBuilder agrupador = new System.Text.StringBuilder();
                    System.Data.DataSet objTabelaAdic1200 = new System.Data.DataSet();
                    agrupador.Append("SELECT ");
                    agrupador.Append("pdnfe_det_icms_CSOSN, ");
                    // For CSOSN 101 items with credit, each item's base is rebuilt as credit ÷
                    // rate × 100, and the rate as total credit ÷ total base × 100. Credits of 20
                    // at 2% and 15 at 3% give bases 1000 and 500, a total of 1500, credit 35 and
                    // rate 2.33. Grouping by the single filtered CSOSN returns one row or none.
                    agrupador.Append("ROUND(SUM(pdnfe_det_icms_vCredICMSSN), 2) AS Total_vCredICMSSN, ");
                    agrupador.Append("ROUND(SUM(CASE ");
                    agrupador.Append("WHEN pdnfe_det_icms_pCredSN > 0 ");
                    agrupador.Append("THEN (pdnfe_det_icms_vCredICMSSN / pdnfe_det_icms_pCredSN) * 100 ");
                    agrupador.Append("ELSE 0 ");
                    agrupador.Append("END), 2) AS Total_Base_Calculo, ");
                    agrupador.Append("ROUND( ");
                    agrupador.Append("SUM(pdnfe_det_icms_vCredICMSSN) / ");
                    agrupador.Append("NULLIF(SUM(CASE ");
                    agrupador.Append("WHEN pdnfe_det_icms_pCredSN > 0 ");
                    agrupador.Append("THEN (pdnfe_det_icms_vCredICMSSN / pdnfe_det_icms_pCredSN) * 100 ");
                    agrupador.Append("ELSE 0 ");
                    agrupador.Append("END), 0) * 100 ");
                    agrupador.Append(", 2) AS Aliquota_Media_Ponderada ");
                    agrupador.Append("FROM Pre_DFe_NFe ");
                    agrupador.Append("LEFT JOIN Pre_DFe_NFe_Det ON pdnfe_det_pdnfe_id = pdnfe_id ");
                    agrupador.Append("LEFT JOIN Pre_DFe_NFe_Det_ICMS ON pdnfe_det_id = pdnfe_det_icms_pdnfe_det_id ");
                    agrupador.Append($"WHERE pdnfe_fiin_id = '{Escapar_Sql(objNotaFiscalTerceiros.ID)}' ");
                    agrupador.Append("AND pdnfe_det_icms_CSOSN = '101' ");
                    agrupador.Append("AND pdnfe_det_icms_vCredICMSSN > 0 ");
                    agrupador.Append("GROUP BY pdnfe_det_icms_CSOSN");

                    objTabelaAdic1200 = objConexao.Carregar_DataSet(agrupador.ToString());

                    if (objTabelaAdic1200.Tables[0].Rows.Count > 0)
                    {
                        System.Data.DataRow objLinha2 = objTabelaAdic1200.Tables[0].Rows[0];
                        CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1200 reg1200 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1200();
                        reg1200.Base_Calculo_ICMS_Simples_Nacional = Convert.ToDecimal(objLinha2["Total_Base_Calculo"]);
                        reg1200.Aliquota_ICMS_Simples_Nacional = Convert.ToDecimal(objLinha2["Aliquota_Media_Ponderada"]);
                        reg1200.Valor_ICMS_Simples_Nacional = Convert.ToDecimal(objLinha2["Total_vCredICMSSN"]);
                        objRegistro_1000.Registros_1200.Add(reg1200);
                    }
                }

                #region Registro_1500

                // One 1500 per payable title, with its original due date, emission value and
                // document number; every withholding amount is zero.
                foreach (clsTitulo_Pagar objTituloPagar in objNotaFiscalTerceiros.Titulos_Pagar)
                {
                    CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1500 tituloPagarReg = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1500();
                    tituloPagarReg.Vencimento = objTituloPagar.Vencimento_Original;
                    tituloPagarReg.Valor = Convert.ToDecimal(objTituloPagar.Valor_Emissao);
                    tituloPagarReg.Aliquota_CRF = 0.0M;
                    tituloPagarReg.Valor_CRF = 0.0M;
                    tituloPagarReg.Valor_IRRF = 0.0M;
                    tituloPagarReg.Valor_ISS_Retido = 0.0M;
                    tituloPagarReg.Valor_INSS_Retido = 0.0M;
                    tituloPagarReg.Valor_FUNRURAL = 0.0M;
                    tituloPagarReg.Valor_PIS_Retido = 0.0M;
                    tituloPagarReg.Valor_COFINS_Retido = 0.0M;
                    tituloPagarReg.Valor_CSOC_Retido = 0.0M;
                    tituloPagarReg.Valor_IRRF_Pessoa_Fisica = 0.0M;
                    tituloPagarReg.Numero_Titulo = objTituloPagar.Documento;
                    objRegistro_1000.Registros_1500.Add(tituloPagarReg);
                }

                #endregion

                // Added last, after all child lists are filled. An exception earlier in this
                // iteration leaves this document's master records in place, adds no 1000 for it,
                // and ends the method.
                objDominio.Registro_0000.Registros_1000.Add(objRegistro_1000);
            }

            // Releases the main query result once every document row has been processed.
            objTabelaFiscal.Dispose();
            objTabelaFiscal = null;
        }

        private static string Escapar_Sql(object valor)
        {
            // Doubles each single quote so a value keeps its text inside a quoted SQL literal, so
            // D'AGUA becomes D''AGUA. Convert.ToString turns a null object into an empty string.
            return Convert.ToString(valor).Replace("'", "''");
        }

        // Método para acumular os impostos dos itens
        private static void AcumularImposto(Dictionary<string, ImpostoAcumulado> impostosAcumulados, clsNota_Fiscal_Terceiros_Item objNotaItem, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto tipoImposto, decimal baseCalculo, decimal aliquota, decimal valorImposto, int cfop, decimal aliquota_interestadual, decimal valor_IPI_Credito, decimal valor_IPI)
        {
            // The key is the enum name plus the rate with four decimals in the current culture,
            // such as "ICMS_12.0000" or "ICMS_12,0000". Items of the same tax and rate share a
            // bucket. CFOP, interstate rate and CST are taken from the first item that created it;
            // later items only add amounts.
            string chave = $"{tipoImposto}_{aliquota:F4}"; // usa 4 casas decimais para agrupar alíquotas similares

            if (!impostosAcumulados.ContainsKey(chave))
                impostosAcumulados[chave] = new ImpostoAcumulado
                {
                    TipoImposto = tipoImposto,
                    Aliquota = aliquota,
                    BaseCalculo = 0,
                    ValorImposto = 0,
                    ValorContabil = 0,
                    CFOP = cfop,
                    Aliquota_Interestadual = aliquota_interestadual,
                    CST_ICMS = tipoImposto == CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS ? Convert.ToInt32(objNotaItem.CST_ICMS.ID) : (int?)null,
                    Valor_IPI_Credito = 0,
                    Valor_IPI = 0
                };

            // The item's contábil value is product + IPI + freight + insurance + expenses −
            // discount share, so 100 + 10 + 5 + 0 + 0 − 3 = 112. The same amount goes into every
            // bucket the item touches, which keeps each tax's total comparable with the note value
            // in ValidarImposto_GerarLog.
            decimal valorContabilItem = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor + objNotaItem.Frete_Rateado + objNotaItem.Seguro_Rateado + objNotaItem.Despesas_Acessorias_Rateado - objNotaItem.Desconto_Rateado);
            impostosAcumulados[chave].BaseCalculo += baseCalculo;
            impostosAcumulados[chave].ValorImposto += valorImposto;
            impostosAcumulados[chave].ValorContabil += valorContabilItem;
            // One description is appended per call, so the list may hold repeats or nulls.
            impostosAcumulados[chave].Descricoes.Add(objNotaItem.Produto?.Descricao);
            impostosAcumulados[chave].Valor_IPI_Credito += valor_IPI_Credito;
            impostosAcumulados[chave].Valor_IPI += valor_IPI;
        }


        //AdicionarRegistro1020Acumulado
        public static void AdicionarRegistro1020Acumulado(CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000, ImpostoAcumulado impostoAcumulado)
        {
            // Copies the bucket totals into a 1020, then splits the contábil value into Outras,
            // Isentas and IPI according to tax type, CST and CFOP.
            var r1020 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020();
            r1020.Codigo_Imposto = impostoAcumulado.TipoImposto;
            r1020.Percentual_Reducao_Base_Calculo = 0;
            r1020.Base_Calculo = impostoAcumulado.BaseCalculo;
            r1020.Aliquota = impostoAcumulado.Aliquota;
            r1020.Valor_Imposto = impostoAcumulado.ValorImposto;
            r1020.Valor_Contabil = impostoAcumulado.ValorContabil;
            r1020.Valor_Substituicao_Tributaria = 0;
            r1020.Codigo_Recolhimento_Imposto = "";
            r1020.Descricao = "";
            r1020.Valor_Nao_Tributadas = null;
            r1020.Valor_Parcela_Reduzida = default;
            r1020.Aliquota_Interestadual = default;
            r1020.Natureza_Rendimento = null;
            r1020.Tipo_Deducao = default;
            r1020.Tipo_Isencao = null;

            bool isIPI = impostoAcumulado.TipoImposto == CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.IPI;
            bool isICMS = impostoAcumulado.TipoImposto == CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ICMS;
            bool isST = impostoAcumulado.TipoImposto == CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto.ST_Fatura;

            // The same three CFOPs that trigger the ST calculation in the main loop.
            bool cfopIsencao = impostoAcumulado.CFOP == 2556 || impostoAcumulado.CFOP == 2551 || impostoAcumulado.CFOP == 2407;
            // CST_ICMS is only set on ICMS buckets, so csosn is null for every other tax.
            int? csosn = impostoAcumulado.CST_ICMS;

            // ICMS-ST
            if (isST)
            {
                // An ST bucket keeps its saved interstate rate, with Outras, IPI and Isentas at
                // zero.
                r1020.Aliquota_Interestadual = impostoAcumulado.Aliquota_Interestadual;
                r1020.Valor_Outras = 0.00M;
                r1020.Valor_IPI = 0.00M;
                r1020.Valor_Isentas = 0.00M;
            }
            // ICMS principal
            else if (isICMS)
            {
                // In an ICMS bucket, the order of tests decides the split: a zero tax puts
                // everything in Outras before the CST is even checked.
                r1020.Valor_IPI = impostoAcumulado.Valor_IPI_Credito;

                if (impostoAcumulado.ValorImposto == 0)
                {
                    r1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    r1020.Valor_Isentas = 0.00M;
                }
                else if (csosn == 20 || csosn == 30 || csosn == 70)
                {
                    // CST 20, 30 and 70: Isentas is whatever the base and IPI credit do not cover,
                    // never below zero. Contábil 1000 with base 600 and no IPI credit gives 400.
                    decimal resultado = impostoAcumulado.ValorContabil - impostoAcumulado.BaseCalculo - impostoAcumulado.Valor_IPI_Credito;
                    r1020.Valor_Isentas = (resultado > 0) ? resultado : 0.00M;
                    r1020.Valor_Outras = 0.00M;

                }
                else if (csosn == 40 || csosn == 41)
                {
                    // CST 40 and 41: the whole contábil value is exempt.
                    r1020.Valor_Isentas = impostoAcumulado.ValorContabil;
                    r1020.Valor_Outras = 0.00M;
                }
                else if (cfopIsencao)
                {
                    // The three ST CFOPs with a non-zero tax and another CST put the whole
                    // contábil value in Outras.
                    r1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    r1020.Valor_Isentas = 0.00M;
                }
                else
                {
                    r1020.Valor_Outras = 0.00M;
                    r1020.Valor_Isentas = 0.00M;
                }
                // Ajustes específicos de CFOP
                if (impostoAcumulado.CFOP == 1551 || impostoAcumulado.CFOP == 1556)
                {
                    // CFOPs 1551 and 1556 override every earlier result. Outras becomes contábil
                    // minus IPI, and the IPI field shows the full IPI value, so contábil 1100 with
                    // IPI 100 gives Outras 1000.
                    r1020.Valor_Outras = impostoAcumulado.ValorContabil - impostoAcumulado.Valor_IPI;
                    r1020.Valor_IPI = impostoAcumulado.Valor_IPI;
                    r1020.Valor_Isentas = 0.00M;
                }
            }
            // IPI
            else if (isIPI)
            {
                // IPI normalmente não destaca isenção, apenas "Outras" ou "Zero"
                r1020.Valor_IPI = 0.00M;

                // An IPI bucket with zero tax, or with one of the three ST CFOPs, puts the whole
                // contábil value in Outras; otherwise all three fields are zero.
                if (impostoAcumulado.ValorImposto == 0)
                {
                    r1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    r1020.Valor_Isentas = 0.00M;
                }
                else if (cfopIsencao)
                {
                    r1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    r1020.Valor_Isentas = 0.00M;
                }
                else
                {
                    r1020.Valor_Outras = 0.00M;
                    r1020.Valor_Isentas = 0.00M;
                }
            }
            else
            {
                // PIS and COFINS buckets carry no split.
                r1020.Valor_Outras = 0.00M;
                r1020.Valor_IPI = 0.00M;
                r1020.Valor_Isentas = 0.00M;
            }
            objRegistro_1000.Registros_1020.Add(r1020);
        }


        //AdicionarRegistro1030
        public static void AdicionarRegistro1030(CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000, clsNota_Fiscal_Terceiros_Item objNotaItem)
        {
            // Builds one item record from the item object, including the Desconto_Rateado that the
            // caller sets first.
            var reg1030 = new CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1030();
            reg1030.Codigo_Produto = objNotaItem.Produto?.Codigo;
            reg1030.Quantidade = Convert.ToDecimal(objNotaItem.Quantidade);
            // Total and contábil value include IPI. Base_Calculo starts as the product total, but
            // the IPI branches below replace it with the IPI credit base.
            reg1030.Valor_Total = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor);
            reg1030.Base_Calculo = Convert.ToDecimal(objNotaItem.Total_Produto);
            reg1030.Tipo_Lancamento = CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1030.TipoLancamento.NORMAL;
            reg1030.Data = objNotaItem.Nota_Fiscal_Terceiros.Data_Emissao;
            reg1030.Codigo_Situacao_Tributaria = Convert.ToInt32(objNotaItem.CST_ICMS.ID);
            reg1030.CFOP = objNotaItem.CFOPP.ID;
            reg1030.Valor_Bruto_Produto = Convert.ToDecimal(objNotaItem.Total_Produto);
            reg1030.Valor_Desconto = Convert.ToDecimal(objNotaItem.Desconto_Rateado);
            reg1030.Valor_Unitario = Convert.ToDecimal(objNotaItem.Unitario);
            reg1030.Valor_Contabil_Produto = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor);
            reg1030.Base_Calculo_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_BC);
            reg1030.Aliquota_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Aliquota);
            reg1030.Valor_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Valor);


            // ST fields are filled only when the item has an ST base.
            if (objNotaItem.ICMS_BC_ST > 0)
            {
                reg1030.Base_Calculo_ICMS_ST = Convert.ToDecimal(objNotaItem.ICMS_BC_ST);
                reg1030.Aliquota_Substituicao_Tributaria = Convert.ToDecimal(objNotaItem.ICMS_Aliquota_ST);
                reg1030.Valor_SUBTRI = Convert.ToDecimal(objNotaItem.ICMS_Valor_ST);
            }

            // With no IPI at all: CST 49, zero rate, enquadramento "999" when the product has
            // none, and the product total as Outras IPI.
            if (objNotaItem.IPI_CREDITO_Valor == 0 && objNotaItem.IPI_Valor == 0)
            {
                reg1030.Valor_IPI = 0.00M;
                reg1030.Codigo_Tributacao_IPI = 49;
                reg1030.Aliquota_IPI = 0.00M;
                reg1030.Enquadramento_IPI = objNotaItem.Produto.SPED_Codigo_Enquadramento_IPI?.ID?.ToString() ?? "999";
                reg1030.Base_Calculo = Convert.ToDecimal(objNotaItem.IPI_CREDITO_BC);
                reg1030.Valor_Outras_IPI = Convert.ToDecimal(objNotaItem.Total_Produto);
            }
            else if (objNotaItem.IPI_Valor > 0)
            {
                // With an IPI value: credit values and the item's CST. When no credit is taken,
                // the whole contábil value goes to Outras IPI. An item with zero IPI value but
                // non-zero credit meets neither test and keeps the defaults.
                reg1030.Valor_IPI = Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor);
                reg1030.Codigo_Tributacao_IPI = Convert.ToInt32(objNotaItem.CST_IPI.ID);
                reg1030.Aliquota_IPI = Convert.ToDecimal(objNotaItem.IPI_CREDITO_Aliquota);
                reg1030.Enquadramento_IPI = objNotaItem.Produto.SPED_Codigo_Enquadramento_IPI?.ID?.ToString() ?? "";
                reg1030.Base_Calculo = Convert.ToDecimal(objNotaItem.IPI_CREDITO_BC);
                if (objNotaItem.IPI_CREDITO_Valor <= 0)
                {
                    reg1030.Valor_Outras_IPI = reg1030.Valor_Contabil_Produto;
                }
            }

            // PIS and COFINS are filled only when the item's tax value is positive, and then from
            // the credit fields.
            if (objNotaItem.PIS_Valor > 0)
            {
                reg1030.CST_PIS = Convert.ToInt32(objNotaItem.CST_PIS.ID);
                reg1030.Base_Calculo_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_BC);
                reg1030.Aliquota_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_Aliquota);
                reg1030.Valor_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_Valor);
            }

            if (objNotaItem.COFINS_Valor > 0)
            {
                reg1030.CST_COFINS = Convert.ToInt32(objNotaItem.CST_COFINS.ID);
                reg1030.Base_Calculo_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_BC);
                reg1030.Aliquota_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Aliquota);
                reg1030.Valor_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Valor);
            }

            reg1030.Unidade_Comercializada = objNotaItem.Produto.Unidade_Medida.ID;
            reg1030.Movimentacao_Fisica_Produto = true;
            reg1030.Descricao_Complementar = objNotaItem.Produto?.Descricao;
            reg1030.Valor_Frete = Convert.ToDecimal(objNotaItem.Frete_Rateado);
            // Insurance is written as zero; the item's insurance share reaches only the 1020
            // contábil values.
            reg1030.Valor_Seguro = 0;
            reg1030.Valor_Despesas_Acessorias = Convert.ToDecimal(objNotaItem.Despesas_Acessorias_Rateado);
            reg1030.Numero_DI = "";

            // A non-empty CEST is reduced to digits and parsed as an integer.
            if (objNotaItem.Produto.Codigo_CEST != string.Empty)
            {
                reg1030.Codigo_CEST = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaItem.Produto.Codigo_CEST));

            }
            // The identifier repeats the product code, as on the product's 0100.
            reg1030.Identificador = reg1030.Codigo_Produto;

            objRegistro_1000.Registros_1030.Add(reg1030);
        }

        public static void AdicionarRegistro1040(CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000)
        {
            // Só aplica nas espécies exigidas
            if (objRegistro_1000.Codigo_Especie != "1" &&
                objRegistro_1000.Codigo_Especie != "21" &&
                objRegistro_1000.Codigo_Especie != "22" &&
                objRegistro_1000.Codigo_Especie != "28" &&
                objRegistro_1000.Codigo_Especie != "55" &&
                objRegistro_1000.Codigo_Especie != "57" &&
                objRegistro_1000.Codigo_Especie != "6" &&
                objRegistro_1000.Codigo_Especie.ToString() != "SV")
                return; // não é nota fiscal válida para 1040
        }
        // Métodos auxiliares para mapear os códigos e descrições
        private static string ObterCodigoItemTabela(int codigoEspecie)
        {
            // Maps species numbers to table codes; 1 and 55 share "001", and any other number also
            // falls to "001".
            switch (codigoEspecie)
            {
                case 1: return "001"; // Mercadorias
                case 21: return "010"; // Serviço telecomunicação
                case 22: return "011"; // Serviço energia
                case 28: return "002"; // Venda varejo
                case 55: return "001"; // Mercadorias
                case 57: return "020"; // Transporte
                case 6: return "012"; // Alimentação
                default: return "001";
            }
        }

        private static string ObterDescricaoAtividade(int codigoEspecie)
        {
            // Returns the activity text for the same species numbers, with a generic text for any
            // other.
            switch (codigoEspecie)
            {
                case 1: return "Comercialização de mercadorias";
                case 21: return "Prestação de serviços eletrônicos";
                case 22: return "Prestação de serviços";
                case 28: return "Venda no varejo";
                case 55: return "Comercialização de mercadorias";
                case 57: return "Serviços de transporte";
                case 6: return "Prestação de serviços";
                default: return "Atividade comercial";
            }
        }
        private static decimal ObterAliquotaInterestadual(string ufOrigem, string ufDestino)
        {
            // Returns 7 only when the origin is in the list and the destination is not; every
            // other pair gives 12. Matching is exact and case-sensitive. ("SP","BA") gives 7,
            // while ("BA","SP") and ("SP","RJ") give 12.
            string[] produtoristas = { "RS", "SC", "PR", "SP", "RJ", "ES", "MG" };

            bool origemProdutorista = produtoristas.Contains(ufOrigem);
            bool destinoProdutorista = produtoristas.Contains(ufDestino);

            if (origemProdutorista && destinoProdutorista)
                return 12.0m;
            else if (origemProdutorista && !destinoProdutorista)
                return 7.0m; // produtorista → não produtorista
            else
                return 12.0m; // não produtorista → qualquer UF
        }

        /// <summary>
        /// One bucket per tax and rate within one note. BaseCalculo, ValorImposto, ValorContabil
        /// and the IPI fields are summed by AcumularImposto; the other fields are fixed when the
        /// bucket is created.
        /// </summary>
        public class ImpostoAcumulado
        {
            public CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto TipoImposto { get; set; }
            public decimal Aliquota { get; set; }
            public decimal BaseCalculo { get; set; }
            public decimal ValorImposto { get; set; }
            public decimal ValorContabil { get; set; }
            public decimal Valor_IPI_Credito { get; set; }
            public decimal Valor_IPI { get; set; }
            public int CFOP { get; set; }
            public decimal? Aliquota_Interestadual { get; set; }
            /// <summary>
            /// Initialized here so the Add in AcumularImposto never meets a null list.
            /// </summary>
            public List<string> Descricoes { get; set; } = new List<string>();
            public int? CST_ICMS { get; set; }
        }
        /// <summary>
        /// Sums Valor_Contabil of the note's 1020 records for one tax and compares it with the
        /// note's Valor_Contabil, counting nulls as 0. A gap above 0.10 appends one pipe-separated
        /// line to a text file named after dData_Inicio's year and month. A note of 1000.00 against
        /// a sum of 999.85 differs by 0.15 and is logged; a gap of exactly 0.10 is not.
        /// </summary>
        private static void ValidarImposto_GerarLog(CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1000 objRegistro_1000, clsNota_Fiscal_Terceiros objNotaFiscalTerceiro, DateTime dData_Inicio, CALTARIX.Dominio.Std.Blocos_Entrada.Registro_1020.CodigoImposto tipoImposto)
        {
            try
            {
                // Somar o valor_contabil dos registros 1020 para o imposto informado
                decimal soma1020 = objRegistro_1000.Registros_1020
                                    .Where(r => r.Codigo_Imposto == tipoImposto)
                                    .Sum(r => r.Valor_Contabil ?? 0);

                // Valor total do registro 1000
                decimal valorNota = objRegistro_1000.Valor_Contabil ?? 0;

                // Diferença (em módulo)
                decimal difAbsoluta = Math.Abs(valorNota - soma1020);

                // Se a diferença passar de R$ 0.10, grava log
                if (difAbsoluta > 0.10m)
                {
                    string pasta = @"C:\Temp";
                    // CreateDirectory does nothing when the folder exists. Lines from every run in
                    // the same month accumulate in one file.
                    System.IO.Directory.CreateDirectory(pasta);

                    string nomeArquivo = $"Validacao_Impostos_{dData_Inicio.ToString("yyyyMM")}.txt";
                    string caminho = System.IO.Path.Combine(pasta, nomeArquivo);

                    System.Text.StringBuilder log = new System.Text.StringBuilder();
                    log.AppendFormat("{0:dd/MM/yyyy HH:mm:ss}|", DateTime.Now);
                    log.AppendFormat("IMPOSTO:{0}|", tipoImposto.ToString());
                    log.AppendFormat("NF:{0}|", objNotaFiscalTerceiro.Numero);
                    log.AppendFormat("Serie:{0}|", objNotaFiscalTerceiro.Serie);
                    log.AppendFormat("Fornec:{0}|", objRegistro_1000.Inscricao_Fornecedor);
                    log.AppendFormat("VlrNota:{0:N2}|", valorNota);
                    log.AppendFormat("Soma1020:{0:N2}|", soma1020);
                    log.AppendFormat("Dif:{0:N2}", difAbsoluta);
                    log.AppendLine();

                    // AppendAllText creates the file on first use and adds to it afterwards.
                    System.IO.File.AppendAllText(caminho, log.ToString());
                }
            }
            catch (Exception)
            {
                // Falha de log não deve quebrar o processo principal
            }
        }
    }
}
