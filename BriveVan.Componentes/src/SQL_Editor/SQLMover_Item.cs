/*
 * Describes one database as a list of its files plus status and result text, with every size
 * figure and the folder list recomputed from Arquivos on each read. Two groups of fixed text
 * labels are defined as constants, prefixed cntSituacao_ and cntResultado_. The remaining
 * properties are plain holders set by the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BriveVan.Componentes.SQL_Editor
{
   public class SQLMover_Item
   {
      public const string cntSituacao_Pode_Mover = "Pode mover";
      public const string cntSituacao_Em_Uso = "Em uso";
      public const string cntSituacao_Bloqueada = "Bloqueada";
      public const string cntSituacao_Fora_Do_Ar = "Fora do ar";
      public const string cntSituacao_Nao_Se_Move = "Não se move";
      public const string cntSituacao_Ja_No_Destino = "Já no destino";
      public const string cntSituacao_Invalida = "Inválida";
      public const string cntSituacao_Sem_Acesso = "Sem acesso";

      public const string cntResultado_Aguardando = "Aguardando";
      public const string cntResultado_Movendo = "Movendo";
      public const string cntResultado_Concluida = "Concluída";
      public const string cntResultado_Concluida_Aviso = "Concluída com aviso";
      public const string cntResultado_Cancelada = "Cancelada";
      public const string cntResultado_Erro = "Erro";
      public const string cntResultado_Nao_Executada = "Não executada";

      public bool Replicacao { get; set; }
      public double Tamanho_MB
      {
         // Sums every file whatever its Tipo, so a file with a Tipo other than 0 or 1 counts here
         // but in neither Dados_MB nor Log_MB; for example, 1,572,864 bytes gives 1.5.
         get { return Arquivos.Sum(a => a.Bytes) / 1024.0 / 1024.0; }
      }

      public double Dados_MB
      {
         // Counts only files with Tipo 0, and gives 0 when none match.
         get { return Arquivos.Where(a => a.Tipo == 0).Sum(a => a.Bytes) / 1024.0 / 1024.0; }
      }

      public double Log_MB
      {
         // Counts only files with Tipo 1, and gives 0 when none match.
         get { return Arquivos.Where(a => a.Tipo == 1).Sum(a => a.Bytes) / 1024.0 / 1024.0; }
      }

      /// <summary>
      /// Set independently of Arquivos, so it need not match the total behind Tamanho_MB.
      /// </summary>
      public long Bytes_A_Mover { get; set; }
      public double A_Mover_MB
      {
         get { return Bytes_A_Mover / 1024.0 / 1024.0; }
      }

      public string Situacao { get; set; } = string.Empty;
      /// <summary>
      /// Only the reference is read-only: callers add files to this list, and all MB figures and
      /// Pastas_Atuais follow its contents.
      /// </summary>
      public List<SQLMover_Arquivo> Arquivos { get; } = new List<SQLMover_Arquivo>();
      public string Pastas_Atuais
      {
         get
         {
            // Folders are deduplicated ignoring case, so C:\Dados and c:\dados appear once, and an
            // empty file list yields an empty string.
            return String.Join(", ", Arquivos.Select(a => Path.GetDirectoryName(a.Caminho))
                  .Distinct(StringComparer.OrdinalIgnoreCase));
         }
      }
      public string Base { get; set; } = string.Empty;
      public string Estado { get; set; } = string.Empty;
      public DateTime? Ultima_Gravacao { get; set; }
      public string Ultima_Gravacao_Descricao { get; set; } = string.Empty;
      public bool Gravacao_Recente { get; set; }
      public string Mensagem { get; set; } = string.Empty;
      public string Resultado { get; set; } = string.Empty;
      public string Duracao { get; set; } = string.Empty;
      public string Mensagem_Execucao { get; set; } = string.Empty;

   }
}
