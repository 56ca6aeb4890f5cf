// SUBSTITUTO (stand-in): não é o driver USB HID nem um testador de verdade. O testador é um dispositivo USB HID
// que não se tem aqui, então esta classe faz o papel do driver e de um testador: responde na hora, na própria
// thread de quem chama, a cada pedido que Comunicacao envia (pacote de 64 bytes: [0] modelo, [1] comando).
//
// Ajustes (variáveis de ambiente, lidas a cada new USBLib):
//   TESTADOR_MODELO    letra do testador: h HGI7000 (padrão), p HP7100, g GBT7200, l LCT7300, 3 HG371,
//                      t HG371+TF371, i LGI2000. O byte de modelo é o código da letra (h = 104, 3 = 51, ...).
//   TESTADOR_FIRMWARE  versão do firmware em dígitos (padrão 120 = "1.20"). Família HGI7000: acima de 116 os
//                      resultados guardados têm 472 bytes, senão 468. LGI2000 com 3 ou menos manda partes de 60.
//   TESTADOR_AUSENTE   qualquer valor não vazio: nenhum dispositivo (dispositivoConectado fica false).
//   TESTADOR_RECUSA    código de erro (0 a 9): os comandos de configuração são respondidos 'e' com esse código.
//   TESTADOR_ERRO      código de erro (0 a 9): cada medida termina com 'e' e esse código em vez da leitura final.
// Número de série: 1234.
//
// Respostas: 'v' modelo, versão e série; 'j' quantidade e 'p' partes (59 bytes em [5..63]; 60 em [4..63] no
// LGI2000 com firmware <= 3) dos resultados guardados em stubs/memoria/<leiaute>.txt (HGI7000_472, HGI7000_468,
// HG371, LGI2000; achado subindo a partir da pasta do programa), pos a partir de 0; comandos de configuração
// 'h' 'r' 'g' 'l' 'm' 't' respondidos 'a'; 'k' e 'i' com a mesma letra; 'o' com 'a'; 's' com 's'; 'a' (consulta)
// responde três 'm' com leituras parciais e depois 'r' com a leitura final, calculadas da configuração recebida
// e do equipamento sob ensaio simulado abaixo (sem medida em curso: 'a'). Outro comando fica sem resposta.
using System;
using System.Collections.Generic;
using System.IO;
using CONTROLADOR;

namespace USB
{
    public class USBLib
    {
        public enum StatusTransmissao { ENVIANDO_PACOTE, PACOTE_ENVIADO, PACOTE_RECEBIDO, ESCRITA_TIMEOUT, LEITURA_TIMEOUT, DISPOSITIVO_DESCONECTADO_ESCRITA, DISPOSITIVO_DESCONECTADO_LEITURA }
        public enum StatusPacoteLeitura { AGUARDANDO, DISPONIVEL_LEITURA, DISPOSITIVO_DESCONECTADO }
        public delegate void DeviceAddedEvent();
        public delegate void DeviceRemovedEvent();

        public DeviceAddedEvent deviceAddedEvent;
        public DeviceRemovedEvent deviceRemovedEvent;
        public bool dispositivoConectado = false;
        public byte[] inputReportBuffer = new byte[65];
        public volatile StatusTransmissao statusTransmissao;
        public volatile StatusPacoteLeitura statusPacoteLeitura = StatusPacoteLeitura.AGUARDANDO;

        // Testador
        byte modelo;
        string firmware;
        int versao;
        bool ausente;
        int recusa, erro;       // códigos de TESTADOR_RECUSA e TESTADOR_ERRO (-1: nenhum)
        const int numSerie = 1234;
        List<byte[]> memoria = new List<byte[]>();
        byte[] medida = null;   // configuração da medida em curso (null: nenhuma)
        int parciais;           // respostas 'm' já enviadas

        // Equipamento sob ensaio simulado
        const int rAterramento = 85;            // mR
        const uint rIsolacao = 250000;          // kR (250 MR)
        const int rHipot = 2000;                // kR: corrente do hipot em uA = V * 1000 / 2000
        const double fugaCAPorVolt = 1.6;       // uA por V de alimentação
        const int fugaCC = 12;                  // uA
        const int fugaEquipamento = 120;        // uA (LGI2000, pelo equipamento)
        const int fugaParteAplicada = 15;       // uA (LGI2000, pela parte aplicada)
        const int alimentacao = 220;            // V, monofásica (fases 2 e 3 ausentes: 0xFFFF)
        const double funcionalV = 220.0, funcionalI = 0.450, funcionalFP = 0.86;   // V, A
        const int correnteGBLGI2000 = 200;      // mA

        public USBLib(Form1 form1)
        {
            string letra = Environment.GetEnvironmentVariable("TESTADOR_MODELO");
            modelo = (byte)(string.IsNullOrEmpty(letra) ? 'h' : letra[0]);
            firmware = Environment.GetEnvironmentVariable("TESTADOR_FIRMWARE");
            if (string.IsNullOrEmpty(firmware)) firmware = "120";
            firmware = firmware.PadLeft(3, '0');
            versao = int.Parse(firmware);
            ausente = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TESTADOR_AUSENTE"));
            if (!int.TryParse(Environment.GetEnvironmentVariable("TESTADOR_RECUSA"), out recusa)) recusa = -1;
            if (!int.TryParse(Environment.GetEnvironmentVariable("TESTADOR_ERRO"), out erro)) erro = -1;

            string leiaute;
            if (modelo == Testador.LGI2000) leiaute = "LGI2000";
            else if (modelo == Testador.HG371 || modelo == Testador.HG371TF371) leiaute = "HG371";
            else if (versao > 116) leiaute = "HGI7000_472";
            else leiaute = "HGI7000_468";
            DirectoryInfo pasta = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (pasta != null && !File.Exists(Path.Combine(pasta.FullName, "stubs", "memoria", leiaute + ".txt"))) pasta = pasta.Parent;
            if (pasta != null) carregaMemoria(Path.Combine(pasta.FullName, "stubs", "memoria", leiaute + ".txt"));
        }

        // Bytes em hexadecimal; '#' começa um comentário; uma linha em branco separa os registros.
        void carregaMemoria(string arquivo)
        {
            List<byte> registro = new List<byte>();
            foreach (string linha in File.ReadAllLines(arquivo))
            {
                if (linha.Trim() == "")
                {
                    if (registro.Count > 0) memoria.Add(registro.ToArray());
                    registro = new List<byte>();
                    continue;
                }
                foreach (string hex in linha.Split('#')[0].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    registro.Add(Convert.ToByte(hex, 16));
            }
            if (registro.Count > 0) memoria.Add(registro.ToArray());
        }

        public void conectar()
        {
            dispositivoConectado = !ausente;
        }

        public void desconectar()
        {
            dispositivoConectado = false;
        }

        public void reconectar()
        {
            desconectar();
            conectar();
        }

        public void EnviaDados(byte[] pacote)
        {
            statusTransmissao = StatusTransmissao.ENVIANDO_PACOTE;
            if (!dispositivoConectado)
            {
                statusTransmissao = StatusTransmissao.DISPOSITIVO_DESCONECTADO_ESCRITA;
                return;
            }
            byte[] resposta = responde(pacote);
            if (resposta != null)
            {
                inputReportBuffer[0] = 0;
                Array.Copy(resposta, 0, inputReportBuffer, 1, 64);
                statusPacoteLeitura = StatusPacoteLeitura.DISPONIVEL_LEITURA;
            }
            statusTransmissao = StatusTransmissao.PACOTE_ENVIADO;
        }

        byte[] responde(byte[] pacote)
        {
            byte[] r = new byte[64];
            r[0] = modelo;
            switch ((char)pacote[1])
            {
                case 'v':
                    r[1] = (byte)'v';
                    r[2] = (byte)firmware[0];
                    r[3] = (byte)firmware[1];
                    r[4] = (byte)firmware[2];
                    r[5] = (byte)(numSerie & 0xFF);
                    r[6] = (byte)(numSerie >> 8);
                    break;
                case 'j':
                    r[1] = (byte)'j';
                    r[2] = (byte)(memoria.Count & 0xFF);
                    r[3] = (byte)(memoria.Count >> 8);
                    break;
                case 'p':
                    int pos = pacote[2] + (pacote[3] << 8);
                    if (pos >= memoria.Count)
                    {
                        r[1] = (byte)'e';
                        r[2] = 1;
                        break;
                    }
                    r[1] = (byte)'p';
                    int tamanho = (modelo == Testador.LGI2000 && versao <= 3) ? 60 : 59;
                    int inicio = pacote[4] * tamanho;
                    if (inicio < memoria[pos].Length)
                        Array.Copy(memoria[pos], inicio, r, 64 - tamanho, Math.Min(tamanho, memoria[pos].Length - inicio));
                    break;
                case 'o':
                    r[1] = (byte)'a';
                    break;
                case 's':
                    r[1] = (byte)'s';
                    break;
                case 'k':
                case 'i':
                    medida = null;
                    r[1] = pacote[1];
                    break;
                case 'h':
                case 'r':
                case 'g':
                case 'l':
                case 'm':
                case 't':
                    if (recusa >= 0)
                    {
                        r[1] = (byte)'e';
                        r[2] = (byte)recusa;
                        break;
                    }
                    medida = (byte[])pacote.Clone();
                    parciais = 0;
                    r[1] = (byte)'a';
                    break;
                case 'a':
                    if (medida == null) r[1] = (byte)'a';
                    else if (parciais < 3)
                    {
                        parciais++;
                        r[1] = (byte)'m';
                        leitura(r, parciais);
                    }
                    else
                    {
                        if (erro >= 0)
                        {
                            r[1] = (byte)'e';
                            r[2] = (byte)erro;
                        }
                        else
                        {
                            r[1] = (byte)'r';
                            leitura(r, 4);
                        }
                        medida = null;
                    }
                    break;
                default:
                    return null;
            }
            return r;
        }

        // Leitura da medida em curso na etapa n (1 a 3 parciais, 4 final): as grandezas que sobem durante a
        // medida valem n/4 do valor final.
        void leitura(byte[] r, int n)
        {
            double f = n / 4.0;
            bool lgi = medida[0] == Testador.LGI2000;
            switch ((char)medida[1])
            {
                case 'h':
                    int v;
                    if (medida[0] == Testador.HGI7000 || medida[0] == Testador.HP7100) v = medida[2] + (medida[3] << 8);
                    else v = (medida[4] + (medida[5] << 8) + medida[6] + (medida[7] << 8)) / 2;   // HG371: meio da faixa
                    v = (int)(v * f);
                    escreve16(r, 2, v);
                    escreve16(r, 4, v * 1000 / rHipot);   // uA
                    r[6] = (byte)n;
                    break;
                case 'g':
                    int i = lgi ? correnteGBLGI2000 : medida[2] + (medida[3] << 8);   // mA ou décimos de A
                    escreve16(r, 2, (int)(i * f));
                    escreve16(r, 4, rAterramento);
                    break;
                case 'r':
                    escreve16(r, 2, lgi ? 0 : (int)((medida[12] + (medida[13] << 8)) * f));
                    uint ri = (uint)(rIsolacao * f);
                    escreve16(r, 4, (int)(ri & 0xFFFF));
                    escreve16(r, 6, (int)(ri >> 16));
                    break;
                case 'l':
                    if (lgi) escreve16(r, 2, (int)((medida[3] == 0 ? fugaEquipamento : fugaParteAplicada) * f));
                    else
                    {
                        escreve16(r, 2, (int)(Math.Round(fugaCAPorVolt * alimentacao) * f));
                        escreve16(r, 4, (int)(fugaCC * f));
                    }
                    break;
                case 'm':
                    escreve16(r, 2, alimentacao);
                    escreve16(r, 4, 0xFFFF);
                    escreve16(r, 6, 0xFFFF);
                    break;
                case 't':
                    int mA = (int)Math.Round(funcionalI * 1000 * f);
                    if (lgi)
                    {
                        escreve16(r, 2, (int)funcionalV);
                        escreve16(r, 4, mA);
                    }
                    else
                    {
                        int fp = (int)Math.Round(funcionalFP * 100);
                        int pap = (int)Math.Round(funcionalV * mA / 1000);
                        int pat = (int)Math.Round(pap * funcionalFP);
                        escreve16(r, 2, (int)(funcionalV * 10));
                        escreve16(r, 4, mA);
                        escreve16(r, 6, pap);
                        escreve16(r, 8, pat);
                        // fp em centésimos, espalhado: bits 0-3 no alto de [3], 4-5 no alto de [7], 6-7 no alto de [9]
                        r[3] |= (byte)((fp & 0x0F) << 4);
                        r[7] |= (byte)(((fp >> 4) & 3) << 6);
                        r[9] |= (byte)(((fp >> 6) & 3) << 6);
                    }
                    break;
            }
        }

        static void escreve16(byte[] r, int pos, int valor)
        {
            r[pos] = (byte)(valor & 0xFF);
            r[pos + 1] = (byte)((valor >> 8) & 0xFF);
        }
    }
}
