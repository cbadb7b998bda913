using System;
using System.IO;
using BriveVan.Objetos.Backup;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    /// <summary>
    /// Destino em pasta: pasta local ou caminho UNC de rede, com cada arquivo inteiro. Sem conexão,
    /// sem protocolo — o arquivo é copiado de uma vez e conferido pelo tamanho.
    /// </summary>
    internal class clsDestino_Pasta : IDestino_Backup, IDisposable
    {
        public clsBackup_Destino Destino { get; private set; }

        // Sem transferência separada: File.Copy é o próprio envio.
        public string Detalhe_Envio => string.Empty;

        public clsDestino_Pasta(clsBackup_Destino objDestino)
        {
            Destino = objDestino;
        }

        public string Descricao => Destino.Caminho;

        public string Aviso_Conexao => string.Empty;

        public void Conectar() { /* Pasta local ou UNC: não tem conexão a abrir. */ }

        public void Garantir_Pasta()
        {
            try
            {
                // Does nothing if the folder exists, and creates any missing parent folders.
                Directory.CreateDirectory(Destino.Caminho);
            }
            catch (Exception ex)
            {
                // The account is named because access to a network share depends on the account
                // running the task.
                throw new IOException("não foi possível criar a pasta com a conta " + clsRUN_BACKUP.Conta_Tarefa() + " (" + ex.Message + ")", ex);
            }
        }

        public string Caminho_Completo(string sArquivo)
        {
            // O Caminho do destino é local ou UNC (\\servidor\share).
            return Path.Combine(Destino.Caminho, sArquivo);
        }

        public long Tamanho(string sCaminho_Completo)
        {
            FileInfo _ObjInfo = new FileInfo(sCaminho_Completo);
            // -1 means absent, the same contract the other destinations use.
            return _ObjInfo.Exists ? _ObjInfo.Length : -1;
        }

        public void Enviar(string sOrigem, string sArquivo)
        {
            string _sDestino = Caminho_Completo(sArquivo);

            long _lOriginal = new FileInfo(sOrigem).Length;
            // A negative result means free space is unknown, and the check is skipped.
            long _lLivre = clsRUN_BACKUP.Espaco_Livre(Destino.Caminho);
            if (_lLivre >= 0 && _lLivre < _lOriginal)
                throw new IOException("espaço insuficiente no destino: livre " + clsRUN_BACKUP.Tamanho_Legivel(_lLivre) + ", o arquivo tem " + clsRUN_BACKUP.Tamanho_Legivel(_lOriginal));

            // Não sobrescreve backup. Se a cópia falhar, uma sobra parcial é apagada e o erro sobe.
            if (File.Exists(_sDestino)) throw new IOException("já existe " + _sDestino + "; o serviço não sobrescreve backup");

            try
            {
                // overwrite false keeps the no-overwrite rule even if the file appears after the
                // check above.
                File.Copy(sOrigem, _sDestino, false);
            }
            catch
            {
                try
                {
                    FileInfo _ObjSobra = new FileInfo(_sDestino);
                    // Only a leftover whose size differs from the original is deleted. A
                    // full-length file is left alone.
                    if (_ObjSobra.Exists && _ObjSobra.Length != _lOriginal) _ObjSobra.Delete();
                }
                catch { /* Falha na limpeza: a msg da causa sobe do mesmo jeito. */ }
                // Rethrows the original exception with its stack intact.
                throw;
            }

            long _lDestino = new FileInfo(_sDestino).Length;
            if (_lDestino != _lOriginal)
                throw new IOException("a cópia ficou com " + clsRUN_BACKUP.Tamanho_Legivel(_lDestino) + " e o original tem " + clsRUN_BACKUP.Tamanho_Legivel(_lOriginal));
        }

        public void Apagar(string sCaminho_Completo)
        {
            // File.Delete does not throw when the file is already gone.
            File.Delete(sCaminho_Completo);
        }

        public string Testar_Gravacao()
        {
            return clsRUN_BACKUP.Testar_Gravacao_Pasta(Destino.Caminho);
        }

        public void Dispose() { /* Nenhum recurso alocado no envio/teste para soltar. */ }
    }
}
