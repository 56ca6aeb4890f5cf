/*
 * Drives a measuring tester over USB with fixed 64-byte packets. Each request fills pacoteEnviar
 * with the expected model byte in position 0, a command letter in position 1 and a little-endian
 * payload. The request then goes through solicitaRespostaEquipamento, enviaPacote and
 * enviaPacoteUSB, which send it, wait for a reply in pacoteRecebido and map the reply letter to an
 * integer code. The enviaMedida methods upload one test setting and report whether it was
 * accepted. The solicitaResposta methods send the 'a' command and decode measured values into a
 * Resultado. All calls share the two packet buffers and the status fields of usb, so requests must
 * run one at a time.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.Sql;
using Serilog;

namespace CONTROLADOR
{
    /// <summary>
    /// Owns the USB link to the tester and the packet buffers, and updates Form1 when the device is
    /// plugged in or removed.
    /// </summary>
    public class Comunicacao
    {
        /// <summary>
        /// Form whose status bar, start button, result combo box and tester fields are updated from
        /// the connection handlers.
        /// </summary>
        Form1 form1;
        public USB.USBLib usb;
        /// <summary>
        /// Set to true once conectarUSB has run; desconectar only closes usb while this is true.
        /// </summary>
        public bool usbConectada = false;
        public byte[] bytesRecebidosUSB = new byte[64];
        /// <summary>
        /// Copy of the last 64-byte reply: byte 0 is the model of the replying tester, byte 1 is
        /// the reply letter and the payload starts at byte 2.
        /// </summary>
        public byte[] pacoteRecebido = new byte[64];
        /// <summary>
        /// Outgoing packet reused by every command; each method writes only the positions it needs,
        /// so any byte not written keeps what an earlier command left in it.
        /// </summary>
        public byte[] pacoteEnviar = new byte[64];
        public int posPacoteRecebidos = 0;
        /// <summary>
        /// Error code from byte 2 of the last 'e' reply; it is only overwritten when another error
        /// reply arrives.
        /// </summary>
        public byte codErroRecebido;
        public bool flagDesconectar = false; //true indica que a USB foi desconectada propositadamente pelo programa.
        private ILogger log;

        public Comunicacao(Form1 _form1)
        {
            form1 = _form1;
            log = Log.ForContext<Comunicacao>();
        }

        /// <summary>
        /// Creates a new USBLib on every call. With reconexao set, it returns right after
        /// connecting and skips the device check, the handler wiring and the form notification.
        /// </summary>
        public void conectarUSB(bool reconexao)
        {
            usb = new USB.USBLib(form1);
            usb.conectar();
            usbConectada = true;
            if (reconexao) return;

            // The current state is handled once by hand before the plug and unplug events are
            // wired, so a device that is already attached still gets the connection sequence.
            if (usb.dispositivoConectado)
            {
                usbDeviceConectado();
            }
            else
            {
                usbDeviceDesconectado();
            }
            usb.deviceAddedEvent = new USB.USBLib.DeviceAddedEvent(usbDeviceConectado);
            usb.deviceRemovedEvent = new USB.USBLib.DeviceRemovedEvent(usbDeviceDesconectado);
            form1.comunicacaoAberta();
        }

        public void desconectar()
        {
            if (usbConectada) { usb.desconectar(); usbConectada = false; }
        }
        /// <summary>
        /// Delegate and method used with BeginInvoke so that btnInicia.Enabled is changed on the
        /// thread that owns the button.
        /// </summary>
        private delegate void btnIniciaDelegate(bool valor);
        private void btnIniciaDelegateMethod(bool valor)
        {
            form1.btnInicia.Enabled = valor;
        }

        /// <summary>
        /// Runs the start-up sequence for a newly found tester. It reads model, firmware and serial
        /// number, records the status text with Validacao.InsereBD, enables the start button if a
        /// test is loaded, lists the stored results and finally sends the 'o' command.
        /// </summary>
        public void usbDeviceConectado()
        {
            int numSerie=0, versao = 0;
            byte modelo = 0;
            // This request is sent with Testador.QUALQUER because the model is not known yet;
            // later requests put form1.testadorModelo in byte 0, so this call must come first. The
            // three values stay 0 when the reply is not a 'v' reply.
            solicitaVersaoNumSerie(ref modelo, ref versao, ref numSerie);
            form1.testadorFirmware = versao;
            form1.testadorNumSerie = numSerie;
            form1.testadorModelo = modelo;
            form1.toolStripStatusLabel1.Text = "Porta USB aberta: Dispositivo detectado.";
            form1.toolStripStatusLabel1.Text += Testador.NomeTestador(form1.testadorModelo);
            if (numSerie != 0) form1.toolStripStatusLabel1.Text += " ID: " + numSerie;
            if (versao != 0)
            {
                // The firmware number counts hundredths, so 123 is shown as "1.23"; the en-US
                // culture forces a dot as the decimal separator.
                float fVersao = (versao);
                fVersao /= 100;
                form1.toolStripStatusLabel1.Text += " Firmware: " + fVersao.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            }
            Validacao.InsereBD("CONEXAO", form1.toolStripStatusLabel1.Text);
            if (form1.ensaioCarregado)
            {
                btnIniciaDelegate d = new btnIniciaDelegate(btnIniciaDelegateMethod);
                form1.btnInicia.BeginInvoke(d, new object[] { true });
            }

            // quantidade stays 0 when the count request fails, and then no entries are added to
            // comboBoxResultados.
            int quantidade = 0;
            solicitaQuantResultadoEEPROM(ref quantidade);
            for (int loop = 0; loop < quantidade; loop++) Utils.SynchronizedInvoke(form1.comboBoxResultados, () => form1.comboBoxResultados.Items.Add((loop + 1) + "/" + quantidade));

            solicitaSaidaModoEscravo();
        }
        public void usbDeviceDesconectado()
        {
            // The button is disabled only when it is currently enabled, so an unplug while no test
            // is loaded queues no UI call.
            form1.toolStripStatusLabel1.Text = "Porta USB aberta: Dispositivo não detectado.";
            {
                if (form1.btnInicia.Enabled)
                {
                    btnIniciaDelegate d = new btnIniciaDelegate(btnIniciaDelegateMethod);
                    form1.btnInicia.BeginInvoke(d, new object[] { false });
                }
            }
        }

        /// <summary>
        /// Sends pacoteEnviar until a reply arrives, and returns false once maxTentativas rounds
        /// have failed. Each round sends once, and if no reply arrives it waits 300 ms and sends
        /// again. If that also fails and maxTentativas is above 1, it reconnects and waits 500 ms
        /// after the first round and 5 s after later rounds. With maxTentativas 3 this means up to
        /// six sends.
        /// </summary>
        public bool enviaPacote(int maxTentativas)
        {
            int tentativa = 1;
            do
            {
                if (tentativa > maxTentativas)
                {
                    return false;
                }
                if (tentativa > 1) log.Error("Erro - Tentativa " + tentativa + "-1 de enviar pacote pela USB");
                enviaPacoteUSB();
                // The status value is written by enviaPacoteUSB, so a second send here replaces
                // the result of the first one.
                if (usb.statusTransmissao != USB.USBLib.StatusTransmissao.PACOTE_RECEBIDO)
                {
                    log.Error("Erro - Tentativa " + tentativa + "-2 de enviar pacote pela USB");
                    Thread.Sleep(300);
                    enviaPacoteUSB();
                }
                if (usb.statusTransmissao != USB.USBLib.StatusTransmissao.PACOTE_RECEBIDO)
                {
                    // With a single allowed round there is no reconnect and no pause; the next
                    // pass through the loop returns false straight away.
                    if (maxTentativas > 1)
                    {
                        usb.reconectar();  
                        if (tentativa == 1) Thread.Sleep(500);
                        else Thread.Sleep(5000);  
                    }
                    tentativa++;
                }
            }
            while (usb.statusTransmissao != USB.USBLib.StatusTransmissao.PACOTE_RECEBIDO);
            return true;
        }

        /// <summary>
        /// Performs one send and receive. It waits until the write leaves the ENVIANDO_PACOTE
        /// state, then polls the read status every millisecond. It sets statusTransmissao to
        /// PACOTE_RECEBIDO only when a report is available to read, and that state is what
        /// enviaPacote checks.
        /// </summary>
        public void enviaPacoteUSB()
        {
            int timeout = 0;
            usb.EnviaDados(pacoteEnviar);
            while (usb.statusTransmissao == USB.USBLib.StatusTransmissao.ENVIANDO_PACOTE) ;
            if (usb.statusTransmissao == USB.USBLib.StatusTransmissao.ESCRITA_TIMEOUT) log.Error("Erro no envio de pacote USB: Timeout");
            if (usb.statusTransmissao == USB.USBLib.StatusTransmissao.DISPOSITIVO_DESCONECTADO_ESCRITA) log.Error("Erro no envio de pacote USB: Dispositivo desconectado");
            if (usb.statusTransmissao == USB.USBLib.StatusTransmissao.PACOTE_ENVIADO)
            {
            }
            if (usb.statusTransmissao == USB.USBLib.StatusTransmissao.PACOTE_ENVIADO )
            {
                while (usb.statusPacoteLeitura==USB.USBLib.StatusPacoteLeitura.AGUARDANDO)
                {
                    Thread.Sleep(1);
                    timeout++;
                    // After about 1000 polls of 1 ms, the wait is ended by forcing
                    // LEITURA_TIMEOUT, so enviaPacote treats the packet as lost.
                    if (timeout > 1000) 
                    {
                        log.Error("Erro no recebimento de pacote USB: timeout");
                        timeout = 0;
                        usb.statusTransmissao = USB.USBLib.StatusTransmissao.LEITURA_TIMEOUT;                        
                        break;
                    }
                }
                if (usb.statusPacoteLeitura==USB.USBLib.StatusPacoteLeitura.DISPOSITIVO_DESCONECTADO)
                {
                    usb.statusTransmissao = USB.USBLib.StatusTransmissao.DISPOSITIVO_DESCONECTADO_LEITURA;
                    log.Error("Erro no recebimento de pacote USB: Dispositivo desconectado");
                }
            }


            // The copy starts at byte 1 of the input buffer, so reply byte 0 is the second byte of
            // the report and the buffer must hold at least 65 bytes.
            if (usb.statusPacoteLeitura == USB.USBLib.StatusPacoteLeitura.DISPONIVEL_LEITURA)
            {
                Array.Copy(usb.inputReportBuffer, 1, pacoteRecebido, 0, 64);
                usb.statusTransmissao = USB.USBLib.StatusTransmissao.PACOTE_RECEBIDO;
                // Resetting the read status to AGUARDANDO makes the next call wait for a new
                // report instead of reusing this one.
                usb.statusPacoteLeitura = USB.USBLib.StatusPacoteLeitura.AGUARDANDO;                                                        
            }
        }

        /// <summary>
        /// Sends an 'h' setting for measurement index. Current limits are multiplied by 1000 before
        /// sending, so 1.5 becomes 1500 and goes out as 0xDC, 0x05. The two 16-bit value layouts
        /// depend on the tester model.
        /// </summary>
        public bool enviaMedidaHP(ConfigEnsaio ensaio, int index)
        {
            ushort iMax = (ushort) (ensaio.configHP.medidas[index].iMax *1000);
            ushort iMin = (ushort) (ensaio.configHP.medidas[index].iMin * 1000);
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'h';
            // HGI7000 and HP7100 get v, vI, vF, tempo, tempoS and tempoD in bytes 2 to 13. Other
            // models get vMin and vMax in bytes 4 to 7 and tempo in bytes 8 and 9. Current limits
            // sit in bytes 14 to 17 and freq in byte 18 for every model.
            if (ensaio.testador == Testador.HGI7000 || ensaio.testador == Testador.HP7100)//CH e Portátil
            {
                pacoteEnviar[2] = (byte)(ensaio.configHP.medidas[index].v & 0xFF);
                pacoteEnviar[3] = (byte)(ensaio.configHP.medidas[index].v >> 8);
                pacoteEnviar[4] = (byte)(ensaio.configHP.medidas[index].vI & 0xFF);
                pacoteEnviar[5] = (byte)(ensaio.configHP.medidas[index].vI >> 8);
                pacoteEnviar[6] = (byte)(ensaio.configHP.medidas[index].vF & 0xFF);
                pacoteEnviar[7] = (byte)(ensaio.configHP.medidas[index].vF >> 8);
                pacoteEnviar[8] = (byte)(ensaio.configHP.medidas[index].tempo & 0xFF);
                pacoteEnviar[9] = (byte)(ensaio.configHP.medidas[index].tempo >> 8);
                pacoteEnviar[10] = (byte)(ensaio.configHP.medidas[index].tempoS & 0xFF);
                pacoteEnviar[11] = (byte)(ensaio.configHP.medidas[index].tempoS >> 8);
                pacoteEnviar[12] = (byte)(ensaio.configHP.medidas[index].tempoD & 0xFF);
                pacoteEnviar[13] = (byte)(ensaio.configHP.medidas[index].tempoD >> 8);
                pacoteEnviar[14] = (byte)(iMax & 0xFF);
                pacoteEnviar[15] = (byte)(iMax >> 8);
                pacoteEnviar[16] = (byte)(iMin & 0xFF);
                pacoteEnviar[17] = (byte)(iMin >> 8);
                pacoteEnviar[18] = (byte)(ensaio.configHP.medidas[index].freq);
            }
            else
            {
                pacoteEnviar[4] = (byte)(ensaio.configHP.medidas[index].vMin & 0xFF);
                pacoteEnviar[5] = (byte)(ensaio.configHP.medidas[index].vMin >> 8);
                pacoteEnviar[6] = (byte)(ensaio.configHP.medidas[index].vMax & 0xFF);
                pacoteEnviar[7] = (byte)(ensaio.configHP.medidas[index].vMax >> 8);
                pacoteEnviar[8] = (byte)(ensaio.configHP.medidas[index].tempo & 0xFF);
                pacoteEnviar[9] = (byte)(ensaio.configHP.medidas[index].tempo >> 8);
                pacoteEnviar[14] = (byte)(iMax & 0xFF);
                pacoteEnviar[15] = (byte)(iMax >> 8);
                pacoteEnviar[16] = (byte)(iMin & 0xFF);
                pacoteEnviar[17] = (byte)(iMin >> 8);
                pacoteEnviar[18] = (byte)(ensaio.configHP.medidas[index].freq);
            }


            // The setting counts as accepted only when a reply with any known type other than an
            // error comes back from the same tester model in byte 0.
            return !(solicitaRespostaEquipamento(ensaio.testador,3)==0);
        }

        /// <summary>
        /// Sends an 'r' setting. tempo is 16-bit, and r_max and r_min are 32-bit values split into
        /// four bytes, least significant first. LGI2000 takes a single tipo byte at position 12,
        /// while other models take a 16-bit tensao in bytes 12 and 13.
        /// </summary>
        public bool enviaMedidaIR(ConfigEnsaio ensaio, int index)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'r';
            pacoteEnviar[2] = (byte)(ensaio.configIR.medidas[index].tempo & 0xFF);
            pacoteEnviar[3] = (byte)(ensaio.configIR.medidas[index].tempo >> 8);
            pacoteEnviar[4] = (byte)(ensaio.configIR.medidas[index].r_max & 0x000000FF);
            pacoteEnviar[5] = (byte)((ensaio.configIR.medidas[index].r_max & 0x0000FF00) >> 8);
            pacoteEnviar[6] = (byte)((ensaio.configIR.medidas[index].r_max & 0x00FF0000) >> 16);
            pacoteEnviar[7] = (byte)(ensaio.configIR.medidas[index].r_max >> 24);
            pacoteEnviar[8] = (byte)(ensaio.configIR.medidas[index].r_min & 0x000000FF);
            pacoteEnviar[9] = (byte)((ensaio.configIR.medidas[index].r_min & 0x0000FF00)>>8);
            pacoteEnviar[10] = (byte)((ensaio.configIR.medidas[index].r_min & 0x00FF0000)>>16);
            pacoteEnviar[11] = (byte)(ensaio.configIR.medidas[index].r_min >> 24);
            if (ensaio.testador == Testador.LGI2000) pacoteEnviar[12] = (byte)ensaio.configIR.medidas[index].tipo;
            else
            {
                pacoteEnviar[12] = (byte)(ensaio.configIR.medidas[index].tensao & 0xFF);
                pacoteEnviar[13] = (byte)(ensaio.configIR.medidas[index].tensao >> 8);
            }

            return !(solicitaRespostaEquipamento(ensaio.testador, 3)==0);
        }

        /// <summary>
        /// Sends a 'g' setting. LGI2000 gets only the low byte of tempo. Other models get the
        /// current in tenths of an ampere, so 2.5 A is sent as 25 in bytes 2 and 3, followed by one
        /// byte each for tempo and freq.
        /// </summary>
        public bool enviaMedidaGB(ConfigEnsaio ensaio, int index)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'g';
            if (ensaio.testador == Testador.LGI2000)//INOKI 
            {
                pacoteEnviar[2] = (byte)(ensaio.configGB.medidas[index].tempo & 0xFF);
            }
            else
            {
                int i = (int)(ensaio.configGB.medidas[index].i *10);//enviar em décimos de amps
                pacoteEnviar[2] = (byte)(i & 0xFF);
                pacoteEnviar[3] = (byte)(i >> 8);
                pacoteEnviar[4] = (byte)(ensaio.configGB.medidas[index].tempo);
                pacoteEnviar[5] = (byte)(ensaio.configGB.medidas[index].freq);
            }
            return !(solicitaRespostaEquipamento(ensaio.testador, 3)==0);
        }

        /// <summary>
        /// Sends an 'l' setting. LGI2000 gets metodo, local and both times in bytes 2 to 5. Other
        /// models get the S switch values, DMT1, DMT2, both times, the 16-bit valimMin and valimMax
        /// limits in bytes 13 to 16, and SF1 to SF3 in bytes 17 to 19.
        /// </summary>
        public bool enviaMedidaLC(ConfigEnsaio ensaio, int medidaIndex)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'l';
            if (ensaio.testador == Testador.LGI2000)//INOKI 
            {
                // Convert.ToByte throws OverflowException for values outside 0 to 255, unlike the
                // plain casts used for DMT1, DMT2 and the times in the other branch.
                pacoteEnviar[2] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].metodo);
                pacoteEnviar[3] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].local);
                pacoteEnviar[4] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].tempo1);
                pacoteEnviar[5] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].tempo2);
            }
            else
            {
                pacoteEnviar[2] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].S5);
                pacoteEnviar[3] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].S9);
                pacoteEnviar[4] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].S1);
                pacoteEnviar[5] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].S7);
                pacoteEnviar[6] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].S10);
                pacoteEnviar[7] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].S12);
                pacoteEnviar[8] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].S13);
                pacoteEnviar[9] = (byte)(ensaio.configLC.medidas[medidaIndex].DMT1);
                pacoteEnviar[10] = (byte)(ensaio.configLC.medidas[medidaIndex].DMT2);
                pacoteEnviar[11] = (byte)(ensaio.configLC.medidas[medidaIndex].tempo1);
                pacoteEnviar[12] = (byte)(ensaio.configLC.medidas[medidaIndex].tempo2);
                pacoteEnviar[13] = (byte)(ensaio.configLC.valimMin&0xFF);
                pacoteEnviar[14] = (byte)(ensaio.configLC.valimMin>>8);
                pacoteEnviar[15] = (byte)(ensaio.configLC.valimMax&0xFF);
                pacoteEnviar[16] = (byte)(ensaio.configLC.valimMax>>8);
                pacoteEnviar[17] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].SF1);
                pacoteEnviar[18] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].SF2);
                pacoteEnviar[19] = Convert.ToByte(ensaio.configLC.medidas[medidaIndex].SF3);
            }
            return !(solicitaRespostaEquipamento(ensaio.testador, 3)==0);
        }

        /// <summary>
        /// Sends the 'm' command with only the 16-bit supply voltage limits valimMin and valimMax.
        /// </summary>
        public bool enviaMedidaLCVAlim(ConfigEnsaio ensaio)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'m';
            pacoteEnviar[2] = (byte)(ensaio.configLC.valimMin & 0xFF);
            pacoteEnviar[3] = (byte)(ensaio.configLC.valimMin >> 8);
            pacoteEnviar[4] = (byte)(ensaio.configLC.valimMax & 0xFF);
            pacoteEnviar[5] = (byte)(ensaio.configLC.valimMax >> 8);

            return !(solicitaRespostaEquipamento(ensaio.testador,3)==0);
        }
                      
        /// <summary>
        /// Sends a 't' setting, allowing 10 rounds instead of 3. Other models get tomada, tempo,
        /// the voltage limit in tenths (127.5 becomes 1275) and the power limit in milli-units.
        /// LGI2000 gets tempo and limite_v unscaled, a current limit times 1000 in bytes 6 and 7
        /// only when formaControle is 1, and formaControle in byte 8.
        /// </summary>
        public bool enviaMedidaTF(ConfigEnsaio ensaio, int medidaIndex)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'t';

            if (ensaio.testador == Testador.LGI2000)
            {
                pacoteEnviar[2] = (byte)(ensaio.configTF.medidas[medidaIndex].tempo);
                pacoteEnviar[3] = (byte)(ensaio.configTF.medidas[medidaIndex].tempo>>8);
                pacoteEnviar[4] = (byte)(ensaio.configTF.medidas[medidaIndex].limite_v&0xFF);
                pacoteEnviar[5] = (byte)(ensaio.configTF.medidas[medidaIndex].limite_v >> 8);
                if (ensaio.configTF.formaControle == 1)//Corrente
                {
                    ushort correnteLimite = (ushort)(ensaio.configTF.medidas[medidaIndex].limite_pi * 1000);
                    pacoteEnviar[6] = (byte)(correnteLimite & 0xFF);
                    pacoteEnviar[7] = (byte)(correnteLimite >> 8);
                }
                pacoteEnviar[8] = (byte)(ensaio.configTF.formaControle);
            }
            else
            {
                pacoteEnviar[2] = (byte)(ensaio.configTF.medidas[medidaIndex].tomada);
                pacoteEnviar[3] = (byte)(ensaio.configTF.medidas[medidaIndex].tempo);
                pacoteEnviar[4] = (byte)(ensaio.configTF.medidas[medidaIndex].tempo >> 8);
                ushort valimLimite = (ushort)(ensaio.configTF.medidas[medidaIndex].limite_v*10);
                pacoteEnviar[5] = (byte)(valimLimite & 0xFF);
                pacoteEnviar[6] = (byte)(valimLimite >> 8);
                ushort potLimite = (ushort)(ensaio.configTF.medidas[medidaIndex].limite_pi * 1000);//Enviar em mW
                pacoteEnviar[7] = (byte)(potLimite & 0xFF);
                pacoteEnviar[8] = (byte)(potLimite >> 8);
            }
            return !(solicitaRespostaEquipamento(ensaio.testador, 10) == 0);
        }

        /// <summary>
        /// Sends 'k' and succeeds on a 'k' reply (code 7). After any other result it switches to
        /// polling with 'a', for three requests per pass. If that fails it runs a second pass that
        /// again starts with 'k', so it makes up to six requests. It uses the overload without a
        /// model check, so a reply from any model byte counts.
        /// </summary>
        public bool enviaResetReles(ConfigEnsaio ensaio)
        {
            int tentativas = 1;
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'k';
            int resultado = 0 ;
            while (tentativas < 4)
            {
                resultado = solicitaRespostaEquipamento(3);
                if (resultado == 7) return true;
                pacoteEnviar[0] = ensaio.testador;
                pacoteEnviar[1] = (byte)'a';
                tentativas++;
            }
            tentativas = 1;
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'k';
            while (tentativas < 4)
            {
                resultado = solicitaRespostaEquipamento(3);
                if (resultado == 7) return true;
                pacoteEnviar[0] = ensaio.testador;
                pacoteEnviar[1] = (byte)'a';
                tentativas++;
            }
            return false;
        }

        /// <summary>
        /// Works like enviaResetReles, with the 'i' command and success on an 'i' reply (code 8).
        /// It makes up to two passes of three requests, each pass starting with 'i' and then
        /// polling with 'a'.
        /// </summary>
        public bool interrompeMedida(ConfigEnsaio ensaio)
        {
            int tentativas = 1;
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'i';
            int resultado = 0;
            while (tentativas < 4 )
            {
                resultado = solicitaRespostaEquipamento(3);
                if (resultado == 8) return true;
                pacoteEnviar[0] = ensaio.testador;
                pacoteEnviar[1] = (byte)'a';
                tentativas++;
            }
            tentativas = 1;
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'i';
            while (tentativas < 4)
            {
                resultado = solicitaRespostaEquipamento(3);
                if (resultado == 8) return true;
                pacoteEnviar[0] = ensaio.testador;
                pacoteEnviar[1] = (byte)'a';
                tentativas++;
            }
            return false;
        }
        
        /// <summary>
        /// Returns 0 on failure, on an error reply (its code kept in codErroRecebido) and when the
        /// reply comes from a different model byte than expected.
        /// </summary>
        public int solicitaRespostaEquipamento(byte testador, int maxTentativas)
        {
            // An error reply (code 2) is turned into 0 here even when the model matches; callers
            // read codErroRecebido to tell it apart from a timeout.
            int resultado = solicitaRespostaEquipamento(maxTentativas);
            if (resultado != 0)
            {
                if (pacoteRecebido[0] == testador && resultado != 2) return resultado;
                else return 0;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Sends pacoteEnviar and maps the reply letter to a code. 'a' gives 1, 'e' gives 2, 'p' 3,
        /// 'j' 4, 'r' 5, 'm' 6, 'k' 7, 'i' 8, 'v' 9 and 's' 11. Any other letter, or a failed send,
        /// gives 0.
        /// </summary>
        public int solicitaRespostaEquipamento(int maxTentativas)
        {
            if (enviaPacote(maxTentativas))
            {
                if (pacoteRecebido[1] == (byte)'a') return 1;
                else if (pacoteRecebido[1] == (byte)'r') return 5;
                else if (pacoteRecebido[1] == (byte)'m') return 6;
                else if (pacoteRecebido[1] == (byte)'e') 
                { 
                    codErroRecebido = pacoteRecebido[2];                
                    return 2;
                }
                else if (pacoteRecebido[1] == (byte)'p') return 3;
                else if (pacoteRecebido[1] == (byte)'j') return 4;
                else if (pacoteRecebido[1] == (byte)'k') return 7;
                else if (pacoteRecebido[1] == (byte)'i') return 8;
                else if (pacoteRecebido[1] == (byte)'v') return 9;
                else if (pacoteRecebido[1] == (byte)'s') return 11;
                else return 0;
            }
            else return 0;
            
        }

        /// <summary>
        /// Polls with 'a'. On an 'r' or 'm' reply (codes 5 or 6) it reads the voltage from bytes 2
        /// and 3, the current from bytes 4 and 5 divided by 1000, and the current step from byte 6
        /// into etapa. etapa is left unchanged on any other code.
        /// </summary>
        public int solicitaRespostaHP(ConfigEnsaio ensaio, Resultado resultado,int resultadoIndex, ref ushort etapa, int maxTentativas)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'a';
            int retorno = solicitaRespostaEquipamento(maxTentativas);
            if (retorno == 5 || retorno == 6)
            {                
                resultado.resultadoHP.medidas[resultadoIndex].v = pacoteRecebido[2];
                resultado.resultadoHP.medidas[resultadoIndex].v += (ushort)(pacoteRecebido[3] << 8);
                ushort i = pacoteRecebido[4];
                i += (ushort)(pacoteRecebido[5] << 8);
                etapa = pacoteRecebido[6];
                resultado.resultadoHP.medidas[resultadoIndex].i = i;
                resultado.resultadoHP.medidas[resultadoIndex].i = resultado.resultadoHP.medidas[resultadoIndex].i/1000;
            }
            return retorno;
        }

        public int solicitaRespostaIR(ConfigEnsaio ensaio, Resultado resultado, int resultadoIndex, int maxTentativas)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'a';
            int retorno = solicitaRespostaEquipamento(maxTentativas);
            // Only LGI2000 skips the voltage in bytes 2 and 3. The resistance is a 32-bit value
            // built from bytes 4 to 7, least significant first, so bytes 0x10, 0x27, 0, 0 give
            // 10000.
            if (retorno == 5 || retorno == 6)//leitura de dados por página (Inoki envia página também)
            {
                if (ensaio.testador != Testador.LGI2000)
                {
                    resultado.resultadoIR.medidas[resultadoIndex].v = pacoteRecebido[2];
                    resultado.resultadoIR.medidas[resultadoIndex].v += pacoteRecebido[3] << 8;
                }
                resultado.resultadoIR.medidas[resultadoIndex].r = pacoteRecebido[4];
                resultado.resultadoIR.medidas[resultadoIndex].r += (uint)(pacoteRecebido[5] << 8);
                resultado.resultadoIR.medidas[resultadoIndex].r += (uint)(pacoteRecebido[6] << 16);
                resultado.resultadoIR.medidas[resultadoIndex].r += (uint)(pacoteRecebido[7] << 24);
            }
            return retorno;

        }

        public int solicitaRespostaGB(ConfigEnsaio ensaio, Resultado resultado, int resultadoIndex, int maxTentativas)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'a';
            int retorno = solicitaRespostaEquipamento(maxTentativas);
            if (retorno == 5 || retorno == 6)
            {
                resultado.resultadoGB.medidas[resultadoIndex].i = pacoteRecebido[2]; 
                resultado.resultadoGB.medidas[resultadoIndex].i += (ushort)(pacoteRecebido[3] << 8);
                resultado.resultadoGB.medidas[resultadoIndex].r = pacoteRecebido[4]; 
                resultado.resultadoGB.medidas[resultadoIndex].r += (ushort)(pacoteRecebido[5] << 8);
                // For models other than LGI2000 the current arrives in tenths, matching how
                // enviaMedidaGB sends it, so a raw 25 is divided by 10.
                if (ensaio.testador != Testador.LGI2000) resultado.resultadoGB.medidas[resultadoIndex].i = resultado.resultadoGB.medidas[resultadoIndex].i / 10;
            }
            return retorno;
        }

        public int solicitaRespostaLC(ConfigEnsaio ensaio, Resultado resultado, int resultadoIndex, int maxTentativas)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'a';
            int retorno = solicitaRespostaEquipamento(maxTentativas);
            if (retorno == 5 || retorno == 6)
            {
                // LGI2000 reports one leakage value; other models report separate AC and DC
                // leakage values in bytes 2 to 5.
                if (ensaio.testador == Testador.LGI2000)//Inoki
                {
                    resultado.resultadoLC.medidas[resultadoIndex].ifuga = pacoteRecebido[2];
                    resultado.resultadoLC.medidas[resultadoIndex].ifuga += (ushort)(pacoteRecebido[3] << 8);
                }
                else
                {
                    resultado.resultadoLC.medidas[resultadoIndex].ifugaCA = pacoteRecebido[2];
                    resultado.resultadoLC.medidas[resultadoIndex].ifugaCA += (ushort)(pacoteRecebido[3] << 8);
                    resultado.resultadoLC.medidas[resultadoIndex].ifugaCC = pacoteRecebido[4];
                    resultado.resultadoLC.medidas[resultadoIndex].ifugaCC += (ushort)(pacoteRecebido[5] << 8);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Reads three 16-bit supply voltages from bytes 2 to 7 into vAlim, vAlimF2 and vAlimF3.
        /// Nothing is changed unless the reply code is 5 or 6.
        /// </summary>
        public int solicitaRespostaLCVAlim(ConfigEnsaio ensaio, Resultado resultado, int maxTentativas)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'a';
            int retorno = solicitaRespostaEquipamento(maxTentativas);
            if (retorno == 5 || retorno == 6)
            {
                resultado.resultadoLC.vAlim = pacoteRecebido[2];
                resultado.resultadoLC.vAlim += (ushort)(pacoteRecebido[3] << 8);
                resultado.resultadoLC.vAlimF2 = pacoteRecebido[4];
                resultado.resultadoLC.vAlimF2 += (ushort)(pacoteRecebido[5] << 8);
                resultado.resultadoLC.vAlimF3 = pacoteRecebido[6];
                resultado.resultadoLC.vAlimF3 += (ushort)(pacoteRecebido[7] << 8);
            }
            return retorno;
        }

        public int solicitaRespostaTF(ConfigEnsaio ensaio, Resultado resultado, int resultadoIndex, int maxTentativas)
        {
            pacoteEnviar[0] = ensaio.testador;
            pacoteEnviar[1] = (byte)'a';
            int retorno = solicitaRespostaEquipamento(maxTentativas);
            if (retorno == 5 || retorno == 6)
            {
                if (ensaio.testador == Testador.LGI2000)//Inoki
                {
                    resultado.resultadoTF.medidas[resultadoIndex].v = pacoteRecebido[2];
                    // The voltage uses 12 bits: byte 2 plus the low nibble of byte 3. For LGI2000
                    // the second value is divided by 1000 only in current-control mode.
                    resultado.resultadoTF.medidas[resultadoIndex].v += (pacoteRecebido[3]&0x0F) << 8;
                    ushort iTeste = pacoteRecebido[4];
                    iTeste += (ushort)(pacoteRecebido[5] << 8);
                    if (ensaio.configTF.formaControle == 1)//Corrente
                        resultado.resultadoTF.medidas[resultadoIndex].i_p = iTeste / 1000d;
                    else
                        resultado.resultadoTF.medidas[resultadoIndex].i_p = iTeste;

                }
                else
                { 
                    // Byte 3 holds 0x08 in its low nibble and byte 2 holds 0xE8, which gives 0x8E8
                    // = 2280, stored as 228.0 after dividing by 10.
                    ushort vTeste = pacoteRecebido[2];
                    vTeste += (ushort)((pacoteRecebido[3]&15) << 8);
                    resultado.resultadoTF.medidas[resultadoIndex].v = vTeste/10d; //recuperado em decimos de volts
                    ushort iTeste = pacoteRecebido[4];
                    iTeste += (ushort)(pacoteRecebido[5] << 8);
                    resultado.resultadoTF.medidas[resultadoIndex].i = iTeste/1000d;//recuperado em mA
                    // pap and pat use 14 bits each, because the top two bits of bytes 7 and 9
                    // carry part of the fp value.
                    resultado.resultadoTF.medidas[resultadoIndex].pap = pacoteRecebido[6];
                    resultado.resultadoTF.medidas[resultadoIndex].pap += (ushort)((pacoteRecebido[7]&0x3F) << 8);
                    resultado.resultadoTF.medidas[resultadoIndex].pat = pacoteRecebido[8];
                    resultado.resultadoTF.medidas[resultadoIndex].pat += (ushort)((pacoteRecebido[9]&0x3F) << 8);

                    // fp is an 8-bit signed value divided by 100. Its bits come from the high
                    // nibble of byte 3 (bits 0 to 3), the top two bits of byte 7 (bits 4 and 5)
                    // and the top two bits of byte 9 (bits 6 and 7). Nibble 5, byte 7 at 0x40 and
                    // byte 9 at 0x40 give 5+16+64 = 85, which is 0.85; a total of 254 becomes -2,
                    // which is -0.02.
                    resultado.resultadoTF.medidas[resultadoIndex].fp = (sbyte)((pacoteRecebido[3] >> 4) + ((pacoteRecebido[7]&0xC0) >> 2) + ((pacoteRecebido[9]&0xC0)))/100d;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Asks with 'p' for one part of the stored result at pos. On a 'p' reply it copies that
        /// part into bufferResultado. LGI2000 with firmware 3 or below sends 60 bytes from offset 4
        /// per part; others send 59 bytes from offset 5. Part 2 of a newer tester therefore lands
        /// at index 118, and the buffer must be large enough for the highest part requested.
        /// </summary>
        public int solicitaResultadoEEPROM(int pos, int parte, ref byte[] bufferResultado)
        {
            pacoteEnviar[0] = form1.testadorModelo;
            pacoteEnviar[1] = (byte)'p';
            pacoteEnviar[2] = (byte)(pos & 0xFF);
            pacoteEnviar[3] = (byte)((pos >> 8)&0xFF);
            pacoteEnviar[4] = (byte)parte;
            int retorno = solicitaRespostaEquipamento(3);
            if (retorno == 3)
            {
                if (form1.testadorModelo == Testador.LGI2000 && form1.testadorFirmware <= 3)
                    Array.Copy(pacoteRecebido, 4, bufferResultado, parte * 60, 60);
                else
                    Array.Copy(pacoteRecebido, 5, bufferResultado, parte * 59, 59);
            }
            return retorno;
        }

        /// <summary>
        /// The stored result count is a 16-bit value from bytes 2 and 3; quant is only written on a
        /// 'j' reply (code 4).
        /// </summary>
        public int solicitaQuantResultadoEEPROM(ref int quant)
        {
            pacoteEnviar[0] = form1.testadorModelo;
            pacoteEnviar[1] = (byte)'j';
            int retorno = solicitaRespostaEquipamento(3);
            if (retorno == 4)
            {
                quant = pacoteRecebido[2] + (pacoteRecebido[3] << 8);
            }
                return retorno;
        }

        /// <summary>
        /// Sends 'o' to the current model and returns the mapped reply code without checking it.
        /// </summary>
        public int solicitaSaidaModoEscravo()
        {
            pacoteEnviar[0] = form1.testadorModelo;
            pacoteEnviar[1] = (byte)'o';
            return solicitaRespostaEquipamento(3);
        }

        /// <summary>
        /// Sends 's' to the current model; a reply with the same letter maps to 11.
        /// </summary>
        public int solicitaResultadoAEnviar()
        {
            pacoteEnviar[0] = form1.testadorModelo;
            pacoteEnviar[1] = (byte)'s';
            return solicitaRespostaEquipamento(3);
        }


        /// <summary>
        /// The model is taken from reply byte 0. The firmware is three ASCII digits in bytes 2 to
        /// 4, so '1','2','3' give 123. The serial number is a 16-bit value from bytes 5 and 6.
        /// </summary>
        public int solicitaVersaoNumSerie(ref byte modelo, ref int versao, ref int numSerie)
        {
            pacoteEnviar[0] = Testador.QUALQUER;
            pacoteEnviar[1] = (byte)'v';
            int retorno = solicitaRespostaEquipamento(3);
            if (retorno == 9)
            {
                modelo = pacoteRecebido[0];
                versao = (pacoteRecebido[2]-48) * 100 + (pacoteRecebido[3]-48) * 10 + (pacoteRecebido[4]-48);
                numSerie = pacoteRecebido[5] + (pacoteRecebido[6] << 8);
            }
            return retorno;
        }

        /// <summary>
        /// Sends a 'd' packet whose byte 0 is the letter itself rather than a model byte. It then
        /// returns the first three bytes of pacoteRecebido whatever the reply code is, so after a
        /// failed send they still hold the previous reply.
        /// </summary>
        public void pacoteDebug(ushort tx1, ushort tx2, ref ushort rx0, ref ushort rx1, ref ushort rx2)
        {
            log.Information("Enviando pacote debug: d " + tx1 + tx2);
            pacoteEnviar[0] = (byte)'d';
            pacoteEnviar[1] = (byte)tx1;
            pacoteEnviar[2] = (byte)tx2;
            solicitaRespostaEquipamento(3);
            rx0 = pacoteRecebido[0];
            rx1 = pacoteRecebido[1];
            rx2 = pacoteRecebido[2];
        }

        /// <summary>
        /// Returns the whole 64-byte buffer decoded as text with Encoding.Default, followed by the
        /// decimal values of its first 20 bytes.
        /// </summary>
        public string pacoteEnviar2str()
        {
            string sPacote = Encoding.Default.GetString(pacoteEnviar) + " -- ";
            for (int i = 0; i < 20; i++)
            {
                sPacote += pacoteEnviar[i] + " ";
            }
            return sPacote;
        }

        /// <summary>
        /// Same format as pacoteEnviar2str for the received packet, listing only its first 10 byte
        /// values.
        /// </summary>
        public string pacoteRecebido2str()
        {
            string sPacote = Encoding.Default.GetString(pacoteRecebido) + " -- ";
            for (int i = 0; i < 10; i++)
            {
                sPacote += pacoteRecebido[i] + " ";
            }
            return sPacote;
        }
    }
}
