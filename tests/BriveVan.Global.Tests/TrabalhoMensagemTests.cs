/*
 * Exercises the global busy state and the message and error plumbing. Progresso counts work steps,
 * Trabalhando tells whether work is under way, and Descansar ends it. Messages are raised as
 * events: the handler gets the text and the parent and can set Retorno. Each test hooks its
 * handler and removes it in finally, because the events are static and a handler left behind would
 * catch other tests' messages.
 */
using System;
using BriveVan.Global;
using Xunit;

// GlobalUtil is process-wide state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BriveVan.Global.Tests
{
    public class TrabalhoMensagemTests
    {
        [Fact]
        public void Busy_state_starts_counts_and_rests()
        {
            // Progresso.Iniciar(3) alone makes Trabalhando true, and two increments bring the
            // count to 2.
            GlobalUtil.Trabalho.Progresso.Iniciar(3);
            GlobalUtil.Trabalho.Progresso.Incrementar();
            GlobalUtil.Trabalho.Progresso.Incrementar();

            Assert.True(GlobalUtil.Trabalho.Trabalhando);
            Assert.Equal(2, GlobalUtil.Trabalho.Progresso.Progresso_Atual);

            // Descansar must end every test that starts work, or the next test begins busy.
            GlobalUtil.Trabalho.Descansar();
            Assert.False(GlobalUtil.Trabalho.Trabalhando);

            // A new piece of work counts from zero again.
            GlobalUtil.Trabalho.Iniciar(true);
            // Trabalho.Iniciar resets the progress count, so the 2 left from before does not carry
            // into the new work.
            Assert.Equal(0, GlobalUtil.Trabalho.Progresso.Progresso_Atual);
            GlobalUtil.Trabalho.Descansar();
        }

        [Fact]
        public void Question_is_answered_by_the_host_handler()
        {
            string sRecebida = null;
            object objPai = new object();
            object objPai_Recebido = null;
            EventHandler<GlobalUtil.Mensagem.Exibir_Mensagem_EventArgs> objHandler = (s, e) =>
            {
                sRecebida = e.Mensagem;
                objPai_Recebido = e.Parent;
                // The handler's Retorno is the value Exibir_Pergunta_Sim_Nao returns.
                e.Retorno = GlobalUtil.Mensagem.WindowsDialogResult.No;
            };
            GlobalUtil.Mensagem.Executar_Exibir_Pergunta_Sim_Nao += objHandler;
            try
            {
                Assert.Equal(GlobalUtil.Mensagem.WindowsDialogResult.No, GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma?", objPai));
                Assert.Equal("Confirma?", sRecebida);
                Assert.Same(objPai, objPai_Recebido);
            }
            finally
            {
                GlobalUtil.Mensagem.Executar_Exibir_Pergunta_Sim_Nao -= objHandler;
            }
        }

        [Fact]
        public void Error_shows_its_message_but_a_cancel_is_dropped()
        {
            string sMostrada = null;
            EventHandler<GlobalUtil.Mensagem.Exibir_Mensagem_EventArgs> objHandler = (s, e) => sMostrada = e.Mensagem;
            GlobalUtil.Mensagem.Executar_Exibir_Erro += objHandler;
            try
            {
                // Processar_Erro drops an OperationCanceledException, so no handler sees it.
                GlobalUtil.Erros.Processar_Erro(new OperationCanceledException("cancelado"));
                Assert.Null(sMostrada);

                GlobalUtil.Erros.Processar_Erro(new InvalidOperationException("falhou"), "Abrindo a planilha.");
                // The context text comes first, then a blank line made of two newlines, then the
                // exception message.
                Assert.Equal("Abrindo a planilha." + Environment.NewLine + Environment.NewLine + "falhou", sMostrada);
            }
            finally
            {
                GlobalUtil.Mensagem.Executar_Exibir_Erro -= objHandler;
            }
        }

        [Fact]
        public void Keys_load_from_the_shipped_file_and_a_missing_file_is_an_error()
        {
            Assert.Null(GlobalUtil.LoadKeys(AppDomain.CurrentDomain.BaseDirectory));
            // A missing keys folder comes back as a returned exception, not a thrown one.
            Assert.NotNull(GlobalUtil.LoadKeys(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nao_existe")));
        }
    }
}
