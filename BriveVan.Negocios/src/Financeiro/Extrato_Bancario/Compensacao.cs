/*
 * Works in a fixed order: Carregar reads the chosen movements by key and checks what needs no
 * date. Validar_Compensar or Validar_Descompensar can then preview the result, and Compensar or
 * Descompensar writes it and recalculates the balance of each account touched. The instance keeps
 * its state between these calls in myChaves, Itens and Outras_Pernas_Sem_Mudanca. Writing
 * validates first, then opens a transaction, reloads the rows and validates them again. It rolls
 * back if any marked movement is gone or the set of other legs differs from the one validated.
 * Failures come back as returned Exception values rather than being thrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Compensação de movimento bancário na conciliação.
    /// Compensado é o movimento de que o dinheiro já passou pela conta do banco.
    /// Compensar ou descompensar recalcula o saldo de cada conta afetada a partir
    /// do dia mais antigo mexido.
    /// A outra perna de uma transferência vem na carga junto: a que já está na
    /// situação de destino fica em Outras_Pernas_Sem_Mudanca, as demais são
    /// alteradas junto com os movimentos marcados.
    /// Se na gravação as outras pernas mudaram depois da validação, aborta, e o
    /// chamador recarrega.
    /// </summary>
    public class Compensacao : ClasseBaseConexao
    {
        /// <summary>
        /// One loaded movement row. Outra_Perna comes from the row itself and is what splits the
        /// marked movements from the linked legs in Itens_Marcados and Itens_Outra_Perna.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Trimmed on load, matching the trimming applied to myChaves.
            /// </summary>
            public string Pkey { get; internal set; } = String.Empty;
            public string Documento { get; internal set; } = String.Empty;
            public decimal Valor { get; internal set; }
            public DateTime Data_Referencia { get; internal set; } = DateTime.MinValue;
            public DateTime Data_Pre_Datado { get; internal set; } = DateTime.MinValue;
            public DateTime Data_Registro { get; internal set; } = DateTime.MinValue;
            public bool Compensado { get; internal set; }
            /// <summary>
            /// Conta do movimento.
            /// </summary>
            public int Conta_ID { get; internal set; } = int.MinValue;
            /// <summary>
            /// Último dia bloqueado da conta. Compensar ou descompensar num dia igual ou
            /// anterior a este é proibido: a conferência da conta já fechou aquele dia.
            /// </summary>
            public DateTime Data_Conciliacao { get; internal set; } = DateTime.MinValue;
            public bool Conta_Credito { get; internal set; }
            public string Conta_Descricao { get; internal set; } = String.Empty;
            public string Chave_Transferencia { get; internal set; } = String.Empty;
            /// <summary>
            /// Filters the item into Itens_Outra_Perna instead of Itens_Marcados, so it counts for
            /// neither Quantidade, Valor_Total nor the direction checks.
            /// </summary>
            public bool Outra_Perna { get; internal set; }

            public DateTime Data_Descompensar
            {
                get
                {
                    // Uses the pre-dated date when one is set, otherwise the registration date.
                    // For example, pre-dated 10/03 and registered 05/03 gives 10/03. With neither
                    // set it yields DateTime.MinValue.
                    return Data_Pre_Datado != DateTime.MinValue ? Data_Pre_Datado : Data_Registro;
                }
            }
        }

        /// <summary>
        /// Holds the normalized keys from the last Carregar. _Carregar_Itens sends them to the
        /// procedure, and _Executar compares their count with the reloaded marked items to notice a
        /// deleted movement.
        /// </summary>
        private List<string> myChaves = new List<string>();

        /// <summary>
        /// Replaced on every _Carregar_Itens, then filtered by _Separar_Outras_Pernas, so after
        /// Carregar it no longer holds other legs that need no change.
        /// </summary>
        public List<Item> Itens { get; private set; } = new List<Item>();

        /// <summary>
        /// Outras pernas de transferência que já estão na situação de destino e ficam sem mudança.
        /// </summary>
        public List<Item> Outras_Pernas_Sem_Mudanca { get; private set; } = new List<Item>();

        /// <summary>
        /// Builds a new list on each read, so changes to it do not reach Itens.
        /// </summary>
        public List<Item> Itens_Marcados
        {
            get { return Itens.Where(i => !i.Outra_Perna).ToList(); }
        }

        public List<Item> Itens_Outra_Perna
        {
            get { return Itens.Where(i => i.Outra_Perna).ToList(); }
        }

        public int Quantidade
        {
            get { return Itens_Marcados.Count; }
        }

        public decimal Valor_Total
        {
            get { return Itens_Marcados.Sum(i => i.Valor); }
        }

        /// <summary>
        /// False on an empty list, so _Validar refuses to uncompensate when no marked movement is
        /// loaded.
        /// </summary>
        public bool Todos_Compensados
        {
            get
            {
                var objItens = Itens_Marcados;
                return (objItens.Count > 0) && objItens.All(i => i.Compensado);
            }
        }

        /// <summary>
        /// Also false on an empty list. Its value after loading decides the direction used by
        /// _Separar_Outras_Pernas.
        /// </summary>
        public bool Nenhum_Compensado
        {
            get
            {
                var objItens = Itens_Marcados;
                return (objItens.Count > 0) && objItens.All(i => !i.Compensado);
            }
        }

        public Compensacao(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Compensacao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Compensacao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Pkeys na ordem em que foram marcados. Carrega os movimentos e valida o que dá
        /// para validar sem saber a data: não pode ser movimento de conta de crédito, e
        /// não pode misturar compensar com descompensar na mesma operação.
        /// </summary>
        public Exception Carregar(IEnumerable<string> lstChaves)
        {
            try
            {
                // Null input becomes empty, and blank or duplicate keys are dropped after
                // trimming. For example, [" A1 ", "A1", ""] becomes ["A1"]. The distinct list
                // keeps the count check in _Executar meaningful.
                myChaves = (lstChaves ?? new List<string>())
                    .Where(s => !String.IsNullOrWhiteSpace(s))
                    .Select(s => s.Trim())
                    .Distinct()
                    .ToList();

                if (myChaves.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum movimento marcado. Marque na lista os movimentos que vai compensar ou descompensar.");
                }

                // Replaces Itens and clears Outras_Pernas_Sem_Mudanca before any check, so an
                // early return below still leaves the freshly read rows in Itens.
                _Carregar_Itens();

                var objItens = Itens_Marcados;

                if (objItens.Count == 0)
                {
                    return new MensagemInformativa_Exception("Os movimentos marcados não foram localizados. Podem ter sido excluídos depois de o extrato ser carregado. Atualize o extrato e marque de novo.");
                }

                // Checks every loaded row, other legs included, so a transfer whose other leg sits
                // in a credit account is refused too.
                if (Itens.Any(i => i.Conta_Credito))
                {
                    return new MensagemInformativa_Exception("Movimento de conta de crédito não é compensado nem descompensado. Todo movimento de conta de crédito já nasce compensado.");
                }

                // Example: five marked, two compensated, gives iJaCompensados 2 and
                // iAindaNaoCompensados 3, so the mixed operation is refused below.
                int iJaCompensados = objItens.Count(i => i.Compensado);
                int iAindaNaoCompensados = objItens.Count - iJaCompensados;

                if (iJaCompensados > 0 && iAindaNaoCompensados > 0)
                {
                    return new MensagemInformativa_Exception($"Entre os movimentos marcados, {iJaCompensados} já estão compensados e {iAindaNaoCompensados} não. Compensar e descompensar não se misturam na mesma operação. Para resolver, marque só os que vai compensar ou só os que vai descompensar.");
                }

                // Runs only after the mix check, because the direction it infers from
                // Nenhum_Compensado is only meaningful when the marked items all agree.
                _Separar_Outras_Pernas();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void _Carregar_Itens()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Compensacao_Carregar");
            // All keys travel in one comma-separated varchar parameter.
            objStored_Procedure.Adicionar_Parametro("@bamo_pkey_in", SqlDbType.VarChar, String.Join(",", myChaves));

            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            Itens = new List<Item>();

            foreach (DataRow objRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                Itens.Add(new Item
                {
                    Pkey = objRow["bamo_pkey"].ToString().Trim(),
                    Documento = objRow["bamo_docu_numb"].ToString(),
                    Valor = Convert.ToDecimal(objRow["bamo_valu"]),
                    Compensado = Convert.ToBoolean(objRow["Compensado"]),
                    Data_Referencia = Convert.ToDateTime(objRow["bamo_data_refe"]),
                    Data_Pre_Datado = (objRow["bamo_data_pred"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(objRow["bamo_data_pred"]),
                    Data_Registro = (objRow["bamo_data_regi"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(objRow["bamo_data_regi"]),
                    Conta_ID = Convert.ToInt32(objRow["bacc_id"]),
                    Data_Conciliacao = (objRow["bacc_data_conciliacao"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(objRow["bacc_data_conciliacao"]),
                    Conta_Credito = Convert.ToBoolean(objRow["Conta_Credito"]),
                    Conta_Descricao = objRow["Conta_Descricao"].ToString(),
                    Chave_Transferencia = (objRow["bamo_chave_transf"] == DBNull.Value) ? String.Empty : objRow["bamo_chave_transf"].ToString(),
                    Outra_Perna = Convert.ToBoolean(objRow["Outra_Perna"])
                });
            }

            // Cleared here because each reload must be separated again by _Separar_Outras_Pernas.
            Outras_Pernas_Sem_Mudanca = new List<Item>();
        }

        /// <summary>
        /// Outra perna que já está na situação de destino sai da operação e fica em
        /// Outras_Pernas_Sem_Mudanca.
        /// </summary>
        private void _Separar_Outras_Pernas()
        {
            // Compensating when no marked item is compensated. A leg already equal to the target
            // state, compensated when compensating or not compensated when uncompensating, leaves
            // the operation.
            bool bCompensar = Nenhum_Compensado;

            Outras_Pernas_Sem_Mudanca = Itens.Where(i =>
                i.Outra_Perna && (i.Compensado == bCompensar)).ToList();

            Itens = Itens.Where(i =>
                !i.Outra_Perna || (i.Compensado != bCompensar)).ToList();
        }

        /// <summary>
        /// Valida sem gravar. Para a aba mostrar a data certa na mensagem antes de confirmar.
        /// </summary>
        public Exception Validar_Compensar(DateTime dData)
        {
            try
            {
                // Uses the state read by Carregar without reloading, so it can differ from what
                // _Executar sees inside the transaction.
                return _Validar(true, dData);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception Compensar(DateTime dData)
        {
            return _Executar(true, dData);
        }

        /// <summary>
        /// Valida sem gravar. Para a aba mostrar a data certa na mensagem antes de confirmar.
        /// </summary>
        public Exception Validar_Descompensar()
        {
            try
            {
                return _Validar(false, DateTime.MinValue);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception Descompensar()
        {
            return _Executar(false, DateTime.MinValue);
        }

        /// <summary>
        /// The first _Validar runs before the transaction so plain input errors never open one. The
        /// reload and second validation inside it see the rows as they are at write time.
        /// </summary>
        private Exception _Executar(bool bCompensar, DateTime dData)
        {
            try
            {
                Exception objValida = _Validar(bCompensar, dData);

                if (objValida != null)
                {
                    return objValida;
                }

                bool bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    // Sorting makes the comparison independent of row order. For example, legs B7
                    // and A2 give "A2,B7" either way.
                    string sPernas_Validadas = String.Join(",", Itens_Outra_Perna.Select(i => i.Pkey).OrderBy(s => s));

                    _Carregar_Itens();

                    // A deleted marked key lowers the count of marked rows below myChaves.Count,
                    // for example three keys but two rows.
                    if (Itens_Marcados.Count != myChaves.Count)
                    {
                        throw new MensagemInformativa_Exception("Algum dos movimentos marcados foi excluído depois de o extrato ser carregado. Atualize o extrato e marque de novo.");
                    }

                    // Must come before the second validation and the leg comparison, which both
                    // look at the filtered Itens.
                    _Separar_Outras_Pernas();

                    objValida = _Validar(bCompensar, dData);

                    if (objValida != null)
                    {
                        throw objValida;
                    }

                    // A leg that changed state in between moves in or out of the operation, so the
                    // joined keys differ and nothing is written.
                    if (String.Join(",", Itens_Outra_Perna.Select(i => i.Pkey).OrderBy(s => s)) != sPernas_Validadas)
                    {
                        throw new MensagemInformativa_Exception("A outra perna de uma das transferências marcadas mudou de situação depois da confirmação. Outro usuário pode ter mexido nela. Nada foi gravado. Atualize o extrato e tente de novo.");
                    }

                    // Maps each account to the earliest day its balance must be recalculated from.
                    var objRecontar = new Dictionary<int, DateTime>();

                    foreach (Item objItem in Itens)
                    {
                        var objMovimento = new clsMovimento_Bancario(mySessao, myConexao);
                        objMovimento.ID = objItem.Pkey;

                        DateTime dContar;

                        if (bCompensar)
                        {
                            objMovimento.Compensar(dData);
                            dContar = dData.Date;
                        }
                        else
                        {
                            objMovimento.Descompensar();
                            dContar = objItem.Data_Descompensar.Date;
                        }

                        // Takes the earlier of the old and new day. For example, reference 12/03
                        // compensated on 15/03 gives 12/03, and compensated on 08/03 gives 08/03.
                        DateTime dEncadeia = (dContar < objItem.Data_Referencia.Date) ? dContar : objItem.Data_Referencia.Date;

                        // Keeps the minimum per account. Two movements of one account at 10/03 and
                        // 08/03 leave 08/03.
                        if (!objRecontar.ContainsKey(objItem.Conta_ID) || dEncadeia < objRecontar[objItem.Conta_ID])
                        {
                            objRecontar[objItem.Conta_ID] = dEncadeia;
                        }
                    }

                    // Each account is recalculated once, from its earliest touched day, after all
                    // movements changed.
                    foreach (KeyValuePair<int, DateTime> objConta in objRecontar)
                    {
                        var objContaBancaria = new clsConta_Bancaria(mySessao, myConexao);
                        objContaBancaria.ID = objConta.Key;

                        if (!objContaBancaria.Carregar())
                        {
                            throw new MensagemInformativa_Exception("A conta bancária de um dos movimentos não foi localizada.");
                        }

                        objContaBancaria.Recalcular_Saldo(objConta.Value);
                    }

                    // bTransacao turns false only after the commit returns, so a failing commit
                    // still leads to rollback below.
                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    // Rolls back only when Transacao_Begin succeeded. The rethrow reaches the
                    // outer catch, which turns it into the return value.
                    if (bTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }

                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Checks run in order: connection, loaded items, direction, compensation date, then each
        /// item's origin and destination. The first failure is returned.
        /// </summary>
        private Exception _Validar(bool bCompensar, DateTime dData)
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para compensar ou descompensar.");
            }

            if (Itens.Count == 0)
            {
                return new MensagemInformativa_Exception("Nenhum movimento carregado para compensar ou descompensar.");
            }

            if (bCompensar && (!Nenhum_Compensado))
            {
                return new MensagemInformativa_Exception("Só movimento ainda não compensado pode ser compensado. Atualize o extrato e marque de novo.");
            }

            if (!bCompensar && (!Todos_Compensados))
            {
                return new MensagemInformativa_Exception("Só movimento compensado pode ser descompensado. Atualize o extrato e marque de novo.");
            }

            if (bCompensar)
            {
                if (dData == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe a data da compensação.");
                }

                // Today comes from the server, not the local clock.
                DateTime objHoje = myConexao.Pegar_Data_Servidor().Date;

                if (dData.Date > objHoje)
                {
                    return new MensagemInformativa_Exception($"A data da compensação não pode ser futura ({dData:dd/MM/yyyy}). Informe uma data até {objHoje:dd/MM/yyyy}.");
                }
            }

            // The FINANCEIRO period is loaded once and applied to both dates of every item.
            var objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            foreach (Item objItem in Itens)
            {
                // The origin is the movement's current day. The destination is the chosen date
                // when compensating, or Data_Descompensar when uncompensating.
                DateTime dOrigem = objItem.Data_Referencia.Date;
                DateTime dDestino = bCompensar ? dData.Date : objItem.Data_Descompensar.Date;

                string sItem = _Identificar(objItem);
                string sBloqueio = $"a conta está com o movimento bloqueado até {objItem.Data_Conciliacao:dd/MM/yyyy}";

                if (!objPeriodo.Eh_Data_Permitida(dOrigem))
                {
                    return new MensagemInformativa_Exception(_Maiuscula(sItem) + " está num dia fora do período financeiro permitido e não pode sair de lá. " + _Texto_Periodo(objPeriodo));
                }

                // The lock is inclusive: with lock 31/03, origin 31/03 is refused and 01/04
                // passes. With no lock, Data_Conciliacao is MinValue, so any real date passes.
                if (dOrigem <= objItem.Data_Conciliacao.Date)
                {
                    return new MensagemInformativa_Exception(_Maiuscula(sItem) + " está num dia bloqueado e não pode sair de lá: " + sBloqueio + ". Para resolver, peça para alterar o bloqueio da conta.");
                }

                string sDestino;
                string sResolver;

                if (bCompensar)
                {
                    sDestino = $"Compensar leva {sItem} para {dDestino:dd/MM/yyyy}";
                    sResolver = "Para resolver, escolha outra data de compensação";
                }
                else
                {
                    // Names the date the movement returns to in the same way Data_Descompensar
                    // picks it.
                    string sOrigemData = (objItem.Data_Pre_Datado != DateTime.MinValue) ? "do pré-datado" : "de registro";
                    sDestino = $"Descompensar devolve {sItem} à data {sOrigemData}, {dDestino:dd/MM/yyyy}";
                    sResolver = "Para resolver";
                }

                if (!objPeriodo.Eh_Data_Permitida(dDestino))
                {
                    return new MensagemInformativa_Exception(sDestino + ", fora do período financeiro permitido. " + _Texto_Periodo(objPeriodo));
                }

                if (dDestino <= objItem.Data_Conciliacao.Date)
                {
                    // Compensating yields "escolha outra data de compensação ou peça...", while
                    // uncompensating yields "Para resolver, peça...", since there the destination
                    // cannot be chosen.
                    return new MensagemInformativa_Exception(sDestino + ", e " + sBloqueio + ". " + sResolver + (bCompensar ? " ou" : ",") + " peça para alterar o bloqueio da conta.");
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a lowercase phrase for the middle of a sentence. The amount uses N2 with the
        /// current culture.
        /// </summary>
        private static string _Identificar(Item objItem)
        {
            string sDocumento = String.IsNullOrWhiteSpace(objItem.Documento) ? "sem documento" : $"documento {objItem.Documento}";
            string sItem = objItem.Outra_Perna ? "a outra perna da transferência," : "o movimento";

            return $"{sItem} de {objItem.Data_Referencia:dd/MM/yyyy} na conta {objItem.Conta_Descricao} ({sDocumento}, {objItem.Valor:N2})";
        }

        /// <summary>
        /// Capitalizes the first character when the phrase from _Identificar opens a message. Null
        /// or empty text is returned unchanged.
        /// </summary>
        private static string _Maiuscula(string sTexto)
        {
            if (!String.IsNullOrEmpty(sTexto))
            {
                return char.ToUpper(sTexto[0]) + sTexto.Substring(1);
            }

            return sTexto;
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // When the period is not registered, the message asks for it to be registered instead
            // of showing an empty range.
            if (!((ClasseBase)objPeriodo).Carregado)
            {
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            }

            return $"O período permitido vai de {objPeriodo.Data_Inicial:dd/MM/yyyy} a {objPeriodo.Data_Final:dd/MM/yyyy}.";
        }
    }
}
