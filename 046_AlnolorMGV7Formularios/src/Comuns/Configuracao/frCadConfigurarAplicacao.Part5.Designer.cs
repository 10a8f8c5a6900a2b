namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadConfigurarAplicacao : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
    {
        private void InitializeComponentPart5()
        {
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento9CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento5CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.lbAgendamentoCRInicio2);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento8CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento4CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.lbAgendamentoCRTermino1);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento8CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento4CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento7CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.lbAgendamentoCRInicio1);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento3CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento7CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento3CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento2CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento6CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento6CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento9CR);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento2CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento1CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento1CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento8CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento7CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento6CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento5CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento4CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento3CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento2CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento1CR);
            this.gbAgendamentoCR.Location = new System.Drawing.Point(10, 93);
            this.gbAgendamentoCR.Name = "gbAgendamentoCR";
            this.gbAgendamentoCR.Size = new System.Drawing.Size(542, 180);
            this.gbAgendamentoCR.TabIndex = 5;
            this.gbAgendamentoCR.TabStop = false;
            this.gbAgendamentoCR.Tag = "1088";
            this.gbAgendamentoCR.Text = "Agendamento de execuçãoXX";
            // 
            // txtAgendamento9CRTermino
            // 
            this.txtAgendamento9CRTermino.ControleNavegacao = null;
            this.txtAgendamento9CRTermino.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento9CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento9CRTermino.Location = new System.Drawing.Point(414, 122);
            this.txtAgendamento9CRTermino.Mask = "00:00";
            this.txtAgendamento9CRTermino.Name = "txtAgendamento9CRTermino";
            this.txtAgendamento9CRTermino.Obrigatorio = true;
            this.txtAgendamento9CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento9CRTermino.ProvedorValidacao = null;
            this.txtAgendamento9CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento9CRTermino.TabIndex = 57;
            this.txtAgendamento9CRTermino.TagErro = 0;
            this.txtAgendamento9CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento9CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento5CRTermino
            // 
            this.txtAgendamento5CRTermino.ControleNavegacao = null;
            this.txtAgendamento5CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento5CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento5CRTermino.Location = new System.Drawing.Point(168, 148);
            this.txtAgendamento5CRTermino.Mask = "00:00";
            this.txtAgendamento5CRTermino.Name = "txtAgendamento5CRTermino";
            this.txtAgendamento5CRTermino.Obrigatorio = true;
            this.txtAgendamento5CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento5CRTermino.ProvedorValidacao = null;
            this.txtAgendamento5CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento5CRTermino.TabIndex = 49;
            this.txtAgendamento5CRTermino.TagErro = 0;
            this.txtAgendamento5CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento5CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAgendamentoCRTermino2
            // 
            this.lbAgendamentoCRTermino2.AutoSize = true;
            this.lbAgendamentoCRTermino2.Location = new System.Drawing.Point(411, 20);
            this.lbAgendamentoCRTermino2.Name = "lbAgendamentoCRTermino2";
            this.lbAgendamentoCRTermino2.Size = new System.Drawing.Size(59, 13);
            this.lbAgendamentoCRTermino2.TabIndex = 39;
            this.lbAgendamentoCRTermino2.Tag = "1101";
            this.lbAgendamentoCRTermino2.Text = "TérminoXX";
            // 
            // txtAgendamento9CRInicio
            // 
            this.txtAgendamento9CRInicio.ControleNavegacao = null;
            this.txtAgendamento9CRInicio.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento9CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento9CRInicio.Location = new System.Drawing.Point(339, 122);
            this.txtAgendamento9CRInicio.Mask = "00:00";
            this.txtAgendamento9CRInicio.Name = "txtAgendamento9CRInicio";
            this.txtAgendamento9CRInicio.Obrigatorio = true;
            this.txtAgendamento9CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento9CRInicio.ProvedorValidacao = null;
            this.txtAgendamento9CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento9CRInicio.TabIndex = 56;
            this.txtAgendamento9CRInicio.TagErro = 0;
            this.txtAgendamento9CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento9CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento5CRInicio
            // 
            this.txtAgendamento5CRInicio.ControleNavegacao = null;
            this.txtAgendamento5CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento5CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento5CRInicio.Location = new System.Drawing.Point(93, 148);
            this.txtAgendamento5CRInicio.Mask = "00:00";
            this.txtAgendamento5CRInicio.Name = "txtAgendamento5CRInicio";
            this.txtAgendamento5CRInicio.Obrigatorio = true;
            this.txtAgendamento5CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento5CRInicio.ProvedorValidacao = null;
            this.txtAgendamento5CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento5CRInicio.TabIndex = 48;
            this.txtAgendamento5CRInicio.TagErro = 0;
            this.txtAgendamento5CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento5CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAgendamentoCRInicio2
            // 
            this.lbAgendamentoCRInicio2.AutoSize = true;
            this.lbAgendamentoCRInicio2.Location = new System.Drawing.Point(336, 20);
            this.lbAgendamentoCRInicio2.Name = "lbAgendamentoCRInicio2";
            this.lbAgendamentoCRInicio2.Size = new System.Drawing.Size(48, 13);
            this.lbAgendamentoCRInicio2.TabIndex = 38;
            this.lbAgendamentoCRInicio2.Tag = "1100";
            this.lbAgendamentoCRInicio2.Text = "InícioXX";
            // 
            // txtAgendamento8CRTermino
            // 
            this.txtAgendamento8CRTermino.ControleNavegacao = null;
            this.txtAgendamento8CRTermino.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento8CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento8CRTermino.Location = new System.Drawing.Point(414, 96);
            this.txtAgendamento8CRTermino.Mask = "00:00";
            this.txtAgendamento8CRTermino.Name = "txtAgendamento8CRTermino";
            this.txtAgendamento8CRTermino.Obrigatorio = true;
            this.txtAgendamento8CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento8CRTermino.ProvedorValidacao = null;
            this.txtAgendamento8CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento8CRTermino.TabIndex = 55;
            this.txtAgendamento8CRTermino.TagErro = 0;
            this.txtAgendamento8CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento8CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento4CRTermino
            // 
            this.txtAgendamento4CRTermino.ControleNavegacao = null;
            this.txtAgendamento4CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento4CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento4CRTermino.Location = new System.Drawing.Point(168, 121);
            this.txtAgendamento4CRTermino.Mask = "00:00";
            this.txtAgendamento4CRTermino.Name = "txtAgendamento4CRTermino";
            this.txtAgendamento4CRTermino.Obrigatorio = true;
            this.txtAgendamento4CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento4CRTermino.ProvedorValidacao = null;
            this.txtAgendamento4CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento4CRTermino.TabIndex = 47;
            this.txtAgendamento4CRTermino.TagErro = 0;
            this.txtAgendamento4CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento4CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAgendamentoCRTermino1
            // 
            this.lbAgendamentoCRTermino1.AutoSize = true;
            this.lbAgendamentoCRTermino1.Location = new System.Drawing.Point(165, 20);
            this.lbAgendamentoCRTermino1.Name = "lbAgendamentoCRTermino1";
            this.lbAgendamentoCRTermino1.Size = new System.Drawing.Size(59, 13);
            this.lbAgendamentoCRTermino1.TabIndex = 10;
            this.lbAgendamentoCRTermino1.Tag = "1095";
            this.lbAgendamentoCRTermino1.Text = "TérminoXX";
            // 
            // txtAgendamento8CRInicio
            // 
            this.txtAgendamento8CRInicio.ControleNavegacao = null;
            this.txtAgendamento8CRInicio.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento8CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento8CRInicio.Location = new System.Drawing.Point(339, 96);
            this.txtAgendamento8CRInicio.Mask = "00:00";
            this.txtAgendamento8CRInicio.Name = "txtAgendamento8CRInicio";
            this.txtAgendamento8CRInicio.Obrigatorio = true;
            this.txtAgendamento8CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento8CRInicio.ProvedorValidacao = null;
            this.txtAgendamento8CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento8CRInicio.TabIndex = 54;
            this.txtAgendamento8CRInicio.TagErro = 0;
            this.txtAgendamento8CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento8CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento4CRInicio
            // 
            this.txtAgendamento4CRInicio.ControleNavegacao = null;
            this.txtAgendamento4CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento4CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento4CRInicio.Location = new System.Drawing.Point(93, 121);
            this.txtAgendamento4CRInicio.Mask = "00:00";
            this.txtAgendamento4CRInicio.Name = "txtAgendamento4CRInicio";
            this.txtAgendamento4CRInicio.Obrigatorio = true;
            this.txtAgendamento4CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento4CRInicio.ProvedorValidacao = null;
            this.txtAgendamento4CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento4CRInicio.TabIndex = 46;
            this.txtAgendamento4CRInicio.TagErro = 0;
            this.txtAgendamento4CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento4CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento7CRTermino
            // 
            this.txtAgendamento7CRTermino.ControleNavegacao = null;
            this.txtAgendamento7CRTermino.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento7CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento7CRTermino.Location = new System.Drawing.Point(414, 70);
            this.txtAgendamento7CRTermino.Mask = "00:00";
            this.txtAgendamento7CRTermino.Name = "txtAgendamento7CRTermino";
            this.txtAgendamento7CRTermino.Obrigatorio = true;
            this.txtAgendamento7CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento7CRTermino.ProvedorValidacao = null;
            this.txtAgendamento7CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento7CRTermino.TabIndex = 53;
            this.txtAgendamento7CRTermino.TagErro = 0;
            this.txtAgendamento7CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento7CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAgendamentoCRInicio1
            // 
            this.lbAgendamentoCRInicio1.AutoSize = true;
            this.lbAgendamentoCRInicio1.Location = new System.Drawing.Point(90, 20);
            this.lbAgendamentoCRInicio1.Name = "lbAgendamentoCRInicio1";
            this.lbAgendamentoCRInicio1.Size = new System.Drawing.Size(48, 13);
            this.lbAgendamentoCRInicio1.TabIndex = 9;
            this.lbAgendamentoCRInicio1.Tag = "1094";
            this.lbAgendamentoCRInicio1.Text = "InícioXX";
            // 
            // txtAgendamento3CRTermino
            // 
            this.txtAgendamento3CRTermino.ControleNavegacao = null;
            this.txtAgendamento3CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento3CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento3CRTermino.Location = new System.Drawing.Point(168, 95);
            this.txtAgendamento3CRTermino.Mask = "00:00";
            this.txtAgendamento3CRTermino.Name = "txtAgendamento3CRTermino";
            this.txtAgendamento3CRTermino.Obrigatorio = true;
            this.txtAgendamento3CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento3CRTermino.ProvedorValidacao = null;
            this.txtAgendamento3CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento3CRTermino.TabIndex = 45;
            this.txtAgendamento3CRTermino.TagErro = 0;
            this.txtAgendamento3CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento3CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento7CRInicio
            // 
            this.txtAgendamento7CRInicio.ControleNavegacao = null;
            this.txtAgendamento7CRInicio.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento7CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento7CRInicio.Location = new System.Drawing.Point(339, 70);
            this.txtAgendamento7CRInicio.Mask = "00:00";
            this.txtAgendamento7CRInicio.Name = "txtAgendamento7CRInicio";
            this.txtAgendamento7CRInicio.Obrigatorio = true;
            this.txtAgendamento7CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento7CRInicio.ProvedorValidacao = null;
            this.txtAgendamento7CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento7CRInicio.TabIndex = 52;
            this.txtAgendamento7CRInicio.TagErro = 0;
            this.txtAgendamento7CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento7CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento3CRInicio
            // 
            this.txtAgendamento3CRInicio.ControleNavegacao = null;
            this.txtAgendamento3CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento3CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento3CRInicio.Location = new System.Drawing.Point(93, 95);
            this.txtAgendamento3CRInicio.Mask = "00:00";
            this.txtAgendamento3CRInicio.Name = "txtAgendamento3CRInicio";
            this.txtAgendamento3CRInicio.Obrigatorio = true;
            this.txtAgendamento3CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento3CRInicio.ProvedorValidacao = null;
            this.txtAgendamento3CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento3CRInicio.TabIndex = 44;
            this.txtAgendamento3CRInicio.TagErro = 0;
            this.txtAgendamento3CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento3CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento2CRTermino
            // 
            this.txtAgendamento2CRTermino.ControleNavegacao = null;
            this.txtAgendamento2CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento2CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento2CRTermino.Location = new System.Drawing.Point(168, 69);
            this.txtAgendamento2CRTermino.Mask = "00:00";
            this.txtAgendamento2CRTermino.Name = "txtAgendamento2CRTermino";
            this.txtAgendamento2CRTermino.Obrigatorio = true;
            this.txtAgendamento2CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento2CRTermino.ProvedorValidacao = null;
            this.txtAgendamento2CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento2CRTermino.TabIndex = 43;
            this.txtAgendamento2CRTermino.TagErro = 0;
            this.txtAgendamento2CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento2CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento6CRTermino
            // 
            this.txtAgendamento6CRTermino.ControleNavegacao = null;
            this.txtAgendamento6CRTermino.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento6CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento6CRTermino.Location = new System.Drawing.Point(414, 42);
            this.txtAgendamento6CRTermino.Mask = "00:00";
            this.txtAgendamento6CRTermino.Name = "txtAgendamento6CRTermino";
            this.txtAgendamento6CRTermino.Obrigatorio = true;
            this.txtAgendamento6CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento6CRTermino.ProvedorValidacao = null;
            this.txtAgendamento6CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento6CRTermino.TabIndex = 51;
            this.txtAgendamento6CRTermino.TagErro = 0;
            this.txtAgendamento6CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento6CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento6CRInicio
            // 
            this.txtAgendamento6CRInicio.ControleNavegacao = null;
            this.txtAgendamento6CRInicio.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento6CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento6CRInicio.Location = new System.Drawing.Point(339, 42);
            this.txtAgendamento6CRInicio.Mask = "00:00";
            this.txtAgendamento6CRInicio.Name = "txtAgendamento6CRInicio";
            this.txtAgendamento6CRInicio.Obrigatorio = true;
            this.txtAgendamento6CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento6CRInicio.ProvedorValidacao = null;
            this.txtAgendamento6CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento6CRInicio.TabIndex = 50;
            this.txtAgendamento6CRInicio.TagErro = 0;
            this.txtAgendamento6CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento6CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // ckAgendamento9CR
            // 
            this.ckAgendamento9CR.AutoSize = true;
            this.ckAgendamento9CR.ControleNavegacao = null;
            this.ckAgendamento9CR.Location = new System.Drawing.Point(258, 122);
            this.ckAgendamento9CR.Name = "ckAgendamento9CR";
            this.ckAgendamento9CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento9CR.TabIndex = 35;
            this.ckAgendamento9CR.Tag = "1099";
            this.ckAgendamento9CR.Text = "9ª CargaXX";
            this.ckAgendamento9CR.UseVisualStyleBackColor = true;
            this.ckAgendamento9CR.CheckedChanged += new System.EventHandler(this.ckAgendamento9CR_CheckedChanged);
            // 
            // txtAgendamento2CRInicio
            // 
            this.txtAgendamento2CRInicio.ControleNavegacao = null;
            this.txtAgendamento2CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento2CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento2CRInicio.Location = new System.Drawing.Point(93, 69);
            this.txtAgendamento2CRInicio.Mask = "00:00";
            this.txtAgendamento2CRInicio.Name = "txtAgendamento2CRInicio";
            this.txtAgendamento2CRInicio.Obrigatorio = true;
            this.txtAgendamento2CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento2CRInicio.ProvedorValidacao = null;
            this.txtAgendamento2CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento2CRInicio.TabIndex = 42;
            this.txtAgendamento2CRInicio.TagErro = 0;
            this.txtAgendamento2CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento2CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento1CRTermino
            // 
            this.txtAgendamento1CRTermino.ControleNavegacao = null;
            this.txtAgendamento1CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento1CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento1CRTermino.Location = new System.Drawing.Point(168, 42);
            this.txtAgendamento1CRTermino.Mask = "00:00";
            this.txtAgendamento1CRTermino.Name = "txtAgendamento1CRTermino";
            this.txtAgendamento1CRTermino.Obrigatorio = true;
            this.txtAgendamento1CRTermino.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento1CRTermino.ProvedorValidacao = null;
            this.txtAgendamento1CRTermino.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento1CRTermino.TabIndex = 41;
            this.txtAgendamento1CRTermino.TagErro = 0;
            this.txtAgendamento1CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento1CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento1CRInicio
            // 
            this.txtAgendamento1CRInicio.ControleNavegacao = null;
            this.txtAgendamento1CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento1CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento1CRInicio.Location = new System.Drawing.Point(93, 42);
            this.txtAgendamento1CRInicio.Mask = "00:00";
            this.txtAgendamento1CRInicio.Name = "txtAgendamento1CRInicio";
            this.txtAgendamento1CRInicio.Obrigatorio = true;
            this.txtAgendamento1CRInicio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento1CRInicio.ProvedorValidacao = null;
            this.txtAgendamento1CRInicio.Size = new System.Drawing.Size(40, 20);
            this.txtAgendamento1CRInicio.TabIndex = 40;
            this.txtAgendamento1CRInicio.TagErro = 0;
            this.txtAgendamento1CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento1CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // ckAgendamento8CR
            // 
            this.ckAgendamento8CR.AutoSize = true;
            this.ckAgendamento8CR.ControleNavegacao = null;
            this.ckAgendamento8CR.Location = new System.Drawing.Point(258, 96);
            this.ckAgendamento8CR.Name = "ckAgendamento8CR";
            this.ckAgendamento8CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento8CR.TabIndex = 32;
            this.ckAgendamento8CR.Tag = "1098";
            this.ckAgendamento8CR.Text = "8ª CargaXX";
            this.ckAgendamento8CR.UseVisualStyleBackColor = true;
            this.ckAgendamento8CR.CheckedChanged += new System.EventHandler(this.ckAgendamento8CR_CheckedChanged);
            // 
            // ckAgendamento7CR
            // 
            this.ckAgendamento7CR.AutoSize = true;
            this.ckAgendamento7CR.ControleNavegacao = null;
            this.ckAgendamento7CR.Location = new System.Drawing.Point(258, 70);
            this.ckAgendamento7CR.Name = "ckAgendamento7CR";
            this.ckAgendamento7CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento7CR.TabIndex = 29;
            this.ckAgendamento7CR.Tag = "1097";
            this.ckAgendamento7CR.Text = "7ª CargaXX";
            this.ckAgendamento7CR.UseVisualStyleBackColor = true;
            this.ckAgendamento7CR.CheckedChanged += new System.EventHandler(this.ckAgendamento7CR_CheckedChanged);
            // 
            // ckAgendamento6CR
            // 
            this.ckAgendamento6CR.AutoSize = true;
            this.ckAgendamento6CR.ControleNavegacao = null;
            this.ckAgendamento6CR.Location = new System.Drawing.Point(258, 44);
            this.ckAgendamento6CR.Name = "ckAgendamento6CR";
            this.ckAgendamento6CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento6CR.TabIndex = 26;
            this.ckAgendamento6CR.Tag = "1096";
            this.ckAgendamento6CR.Text = "6ª CargaXX";
            this.ckAgendamento6CR.UseVisualStyleBackColor = true;
            this.ckAgendamento6CR.CheckedChanged += new System.EventHandler(this.ckAgendamento6CR_CheckedChanged);
            // 
            // ckAgendamento5CR
            // 
            this.ckAgendamento5CR.AutoSize = true;
            this.ckAgendamento5CR.ControleNavegacao = null;
            this.ckAgendamento5CR.Location = new System.Drawing.Point(12, 148);
            this.ckAgendamento5CR.Name = "ckAgendamento5CR";
            this.ckAgendamento5CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento5CR.TabIndex = 23;
            this.ckAgendamento5CR.Tag = "1093";
            this.ckAgendamento5CR.Text = "5ª CargaXX";
            this.ckAgendamento5CR.UseVisualStyleBackColor = true;
            this.ckAgendamento5CR.CheckedChanged += new System.EventHandler(this.ckAgendamento5CR_CheckedChanged);
            // 
            // ckAgendamento4CR
            // 
            this.ckAgendamento4CR.AutoSize = true;
            this.ckAgendamento4CR.ControleNavegacao = null;
            this.ckAgendamento4CR.Location = new System.Drawing.Point(12, 122);
            this.ckAgendamento4CR.Name = "ckAgendamento4CR";
            this.ckAgendamento4CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento4CR.TabIndex = 20;
            this.ckAgendamento4CR.Tag = "1092";
            this.ckAgendamento4CR.Text = "4ª CargaXX";
            this.ckAgendamento4CR.UseVisualStyleBackColor = true;
            this.ckAgendamento4CR.CheckedChanged += new System.EventHandler(this.ckAgendamento4CR_CheckedChanged);
            // 
            // ckAgendamento3CR
            // 
            this.ckAgendamento3CR.AutoSize = true;
            this.ckAgendamento3CR.ControleNavegacao = null;
            this.ckAgendamento3CR.Location = new System.Drawing.Point(12, 96);
            this.ckAgendamento3CR.Name = "ckAgendamento3CR";
            this.ckAgendamento3CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento3CR.TabIndex = 17;
            this.ckAgendamento3CR.Tag = "1091";
            this.ckAgendamento3CR.Text = "3ª CargaXX";
            this.ckAgendamento3CR.UseVisualStyleBackColor = true;
            this.ckAgendamento3CR.CheckedChanged += new System.EventHandler(this.ckAgendamento3CR_CheckedChanged);
            // 
            // ckAgendamento2CR
            // 
            this.ckAgendamento2CR.AutoSize = true;
            this.ckAgendamento2CR.ControleNavegacao = null;
            this.ckAgendamento2CR.Location = new System.Drawing.Point(12, 70);
            this.ckAgendamento2CR.Name = "ckAgendamento2CR";
            this.ckAgendamento2CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento2CR.TabIndex = 14;
            this.ckAgendamento2CR.Tag = "1090";
            this.ckAgendamento2CR.Text = "2ª CargaXX";
            this.ckAgendamento2CR.UseVisualStyleBackColor = true;
            this.ckAgendamento2CR.CheckedChanged += new System.EventHandler(this.ckAgendamento2CR_CheckedChanged);
            // 
            // ckAgendamento1CR
            // 
            this.ckAgendamento1CR.AutoSize = true;
            this.ckAgendamento1CR.ControleNavegacao = null;
            this.ckAgendamento1CR.Location = new System.Drawing.Point(12, 44);
            this.ckAgendamento1CR.Name = "ckAgendamento1CR";
            this.ckAgendamento1CR.Size = new System.Drawing.Size(81, 17);
            this.ckAgendamento1CR.TabIndex = 11;
            this.ckAgendamento1CR.Tag = "1089";
            this.ckAgendamento1CR.Text = "1ª CargaXX";
            this.ckAgendamento1CR.UseVisualStyleBackColor = true;
            this.ckAgendamento1CR.CheckedChanged += new System.EventHandler(this.ckAgendamento1CR_CheckedChanged);
            // 
            // pOpcoesCadastro
            // 
            this.pOpcoesCadastro.AutoScroll = true;
            this.pOpcoesCadastro.Controls.Add(this.gbConfiguracoesInformacaoNutricional);
            this.pOpcoesCadastro.Controls.Add(this.ckDesativaItem);
            this.pOpcoesCadastro.Controls.Add(this.gbCamposIgnorarImp);
            this.pOpcoesCadastro.Controls.Add(this.pDivisoriaInfoCadastrais);
            this.pOpcoesCadastro.Controls.Add(this.gbAtualizacaoInformacaoCadastrtal);
            this.pOpcoesCadastro.Controls.Add(this.ckPermiteItemDuplicado);
            this.pOpcoesCadastro.Controls.Add(this.ckSalvarAssociacaoManual);
            this.pOpcoesCadastro.Location = new System.Drawing.Point(4, 61);
            this.pOpcoesCadastro.Name = "pOpcoesCadastro";
            this.pOpcoesCadastro.Size = new System.Drawing.Size(568, 317);
            this.pOpcoesCadastro.TabIndex = 4;
            this.pOpcoesCadastro.Tag = "1005";
            this.pOpcoesCadastro.Text = "Opções de CadastroXX";
            this.pOpcoesCadastro.UseVisualStyleBackColor = true;
            // 
            // gbConfiguracoesInformacaoNutricional
            // 
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.txtReferenciaRDC429Sodio);
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.txtReferenciaRDC429GorduraSaturadas);
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.txtReferenciaRDC429Acucar);
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.label38);
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.label37);
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.label35);
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.ckCalculoAutomaticoAltoEm);
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.cbInfoNutri);
            this.gbConfiguracoesInformacaoNutricional.Controls.Add(this.lblPadraoInfoNutri);
            this.gbConfiguracoesInformacaoNutricional.Location = new System.Drawing.Point(7, 381);
            this.gbConfiguracoesInformacaoNutricional.Name = "gbConfiguracoesInformacaoNutricional";
            this.gbConfiguracoesInformacaoNutricional.Size = new System.Drawing.Size(543, 173);
            this.gbConfiguracoesInformacaoNutricional.TabIndex = 10118;
            this.gbConfiguracoesInformacaoNutricional.TabStop = false;
            this.gbConfiguracoesInformacaoNutricional.Tag = "27570";
            this.gbConfiguracoesInformacaoNutricional.Text = "Configurações de Informação NutricionalXX";
            // 
            // txtReferenciaRDC429Sodio
            // 
            this.txtReferenciaRDC429Sodio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtReferenciaRDC429Sodio.EditValue = "0,0";
            this.txtReferenciaRDC429Sodio.Enabled = false;
            this.txtReferenciaRDC429Sodio.Location = new System.Drawing.Point(374, 143);
            this.txtReferenciaRDC429Sodio.Name = "txtReferenciaRDC429Sodio";
            this.txtReferenciaRDC429Sodio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtReferenciaRDC429Sodio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReferenciaRDC429Sodio.Properties.Mask.EditMask = "f1";
            this.txtReferenciaRDC429Sodio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtReferenciaRDC429Sodio.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReferenciaRDC429Sodio.Properties.MaxLength = 6;
            this.txtReferenciaRDC429Sodio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtReferenciaRDC429Sodio.Size = new System.Drawing.Size(140, 20);
            this.txtReferenciaRDC429Sodio.TabIndex = 10126;
            // 
            // txtReferenciaRDC429GorduraSaturadas
            // 
            this.txtReferenciaRDC429GorduraSaturadas.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtReferenciaRDC429GorduraSaturadas.EditValue = "0,0";
            this.txtReferenciaRDC429GorduraSaturadas.Enabled = false;
            this.txtReferenciaRDC429GorduraSaturadas.Location = new System.Drawing.Point(374, 117);
            this.txtReferenciaRDC429GorduraSaturadas.Name = "txtReferenciaRDC429GorduraSaturadas";
            this.txtReferenciaRDC429GorduraSaturadas.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtReferenciaRDC429GorduraSaturadas.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReferenciaRDC429GorduraSaturadas.Properties.Mask.EditMask = "f1";
            this.txtReferenciaRDC429GorduraSaturadas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtReferenciaRDC429GorduraSaturadas.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReferenciaRDC429GorduraSaturadas.Properties.MaxLength = 4;
            this.txtReferenciaRDC429GorduraSaturadas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtReferenciaRDC429GorduraSaturadas.Size = new System.Drawing.Size(140, 20);
            this.txtReferenciaRDC429GorduraSaturadas.TabIndex = 10125;
            // 
            // txtReferenciaRDC429Acucar
            // 
            this.txtReferenciaRDC429Acucar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtReferenciaRDC429Acucar.EditValue = "0,0";
            this.txtReferenciaRDC429Acucar.Enabled = false;
            this.txtReferenciaRDC429Acucar.Location = new System.Drawing.Point(374, 87);
            this.txtReferenciaRDC429Acucar.Name = "txtReferenciaRDC429Acucar";
            this.txtReferenciaRDC429Acucar.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtReferenciaRDC429Acucar.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReferenciaRDC429Acucar.Properties.Mask.EditMask = "f1";
            this.txtReferenciaRDC429Acucar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtReferenciaRDC429Acucar.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReferenciaRDC429Acucar.Properties.MaxLength = 4;
            this.txtReferenciaRDC429Acucar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtReferenciaRDC429Acucar.Size = new System.Drawing.Size(139, 20);
            this.txtReferenciaRDC429Acucar.TabIndex = 10124;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(9, 146);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(288, 13);
            this.label38.TabIndex = 10122;
            this.label38.Tag = "27573";
            this.label38.Text = "Valor referência para cálculo de alto em sódio (mg/100g)XX";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(9, 118);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(345, 13);
            this.label37.TabIndex = 10120;
            this.label37.Tag = "27572";
            this.label37.Text = "Valor referência para cálculo de alto em gorduras saturadas (g/100g)XX";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(9, 90);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(356, 13);
            this.label35.TabIndex = 10118;
            this.label35.Tag = "27571";
            this.label35.Text = "Valor referência para cálculo de alto em açúcares adicionados(g/100g)XX";
            // 
            // ckCalculoAutomaticoAltoEm
            // 
            this.ckCalculoAutomaticoAltoEm.AutoSize = true;
            this.ckCalculoAutomaticoAltoEm.ControleNavegacao = null;
            this.ckCalculoAutomaticoAltoEm.Enabled = false;
            this.ckCalculoAutomaticoAltoEm.Location = new System.Drawing.Point(12, 64);
            this.ckCalculoAutomaticoAltoEm.Name = "ckCalculoAutomaticoAltoEm";
            this.ckCalculoAutomaticoAltoEm.Size = new System.Drawing.Size(182, 17);
            this.ckCalculoAutomaticoAltoEm.TabIndex = 10117;
            this.ckCalculoAutomaticoAltoEm.Tag = "27574";
            this.ckCalculoAutomaticoAltoEm.Text = "Cálculo automático de alto emXX";
            this.ckCalculoAutomaticoAltoEm.UseVisualStyleBackColor = true;
            this.ckCalculoAutomaticoAltoEm.CheckedChanged += new System.EventHandler(this.ckCalculoAutomaticoAltoEm_CheckedChanged);
            // 
            // cbInfoNutri
            // 
            this.cbInfoNutri.ControleNavegacao = null;
            this.cbInfoNutri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoNutri.FormattingEnabled = true;
            this.cbInfoNutri.Location = new System.Drawing.Point(12, 35);
            this.cbInfoNutri.Name = "cbInfoNutri";
            this.cbInfoNutri.Obrigatorio = true;
            this.cbInfoNutri.Size = new System.Drawing.Size(347, 21);
            this.cbInfoNutri.TabIndex = 10115;
            this.cbInfoNutri.ValidaMesmoInvisivelOuDisable = false;
            this.cbInfoNutri.SelectedIndexChanged += new System.EventHandler(this.cbInfoNutri_SelectedIndexChanged);
            // 
            // lblPadraoInfoNutri
            // 
            this.lblPadraoInfoNutri.AutoSize = true;
            this.lblPadraoInfoNutri.Location = new System.Drawing.Point(8, 18);
            this.lblPadraoInfoNutri.Name = "lblPadraoInfoNutri";
            this.lblPadraoInfoNutri.Size = new System.Drawing.Size(176, 13);
            this.lblPadraoInfoNutri.TabIndex = 10116;
            this.lblPadraoInfoNutri.Tag = "5030";
            this.lblPadraoInfoNutri.Text = "Padrão de informação nutricionalXX";
            // 
            // ckDesativaItem
            // 
            this.ckDesativaItem.AutoSize = true;
            this.ckDesativaItem.ControleNavegacao = null;
            this.ckDesativaItem.Location = new System.Drawing.Point(7, 358);
            this.ckDesativaItem.Name = "ckDesativaItem";
            this.ckDesativaItem.Size = new System.Drawing.Size(204, 17);
            this.ckDesativaItem.TabIndex = 5;
            this.ckDesativaItem.Tag = "115580";
            this.ckDesativaItem.Text = "Desativa o item ao invés de excluirXX";
            this.ckDesativaItem.UseVisualStyleBackColor = true;
            // 
            // gbCamposIgnorarImp
            // 
            this.gbCamposIgnorarImp.Controls.Add(this.lstChkIgnorarImportItensMGV);
            this.gbCamposIgnorarImp.Location = new System.Drawing.Point(7, 560);
            this.gbCamposIgnorarImp.Name = "gbCamposIgnorarImp";
            this.gbCamposIgnorarImp.Size = new System.Drawing.Size(543, 147);
            this.gbCamposIgnorarImp.TabIndex = 33;
            this.gbCamposIgnorarImp.TabStop = false;
            this.gbCamposIgnorarImp.Tag = "117066";
            this.gbCamposIgnorarImp.Text = "Campos para ignorar na importação dos Itens MGVXX";
            // 
            // lstChkIgnorarImportItensMGV
            // 
            this.lstChkIgnorarImportItensMGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstChkIgnorarImportItensMGV.CheckOnClick = true;
            this.lstChkIgnorarImportItensMGV.ColumnWidth = 160;
            this.lstChkIgnorarImportItensMGV.FormattingEnabled = true;
            this.lstChkIgnorarImportItensMGV.Location = new System.Drawing.Point(10, 19);
            this.lstChkIgnorarImportItensMGV.MultiColumn = true;
            this.lstChkIgnorarImportItensMGV.Name = "lstChkIgnorarImportItensMGV";
            this.lstChkIgnorarImportItensMGV.Size = new System.Drawing.Size(525, 94);
            this.lstChkIgnorarImportItensMGV.TabIndex = 30;
            // 
            // pDivisoriaInfoCadastrais
            // 
            this.pDivisoriaInfoCadastrais.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pDivisoriaInfoCadastrais.Location = new System.Drawing.Point(280, 63);
            this.pDivisoriaInfoCadastrais.Name = "pDivisoriaInfoCadastrais";
            this.pDivisoriaInfoCadastrais.Size = new System.Drawing.Size(0, 242);
            this.pDivisoriaInfoCadastrais.TabIndex = 29;
            // 
            // gbAtualizacaoInformacaoCadastrtal
            // 
            this.gbAtualizacaoInformacaoCadastrtal.Controls.Add(this.panel24);
            this.gbAtualizacaoInformacaoCadastrtal.Controls.Add(this.panel23);
            this.gbAtualizacaoInformacaoCadastrtal.Controls.Add(this.flpAtualizacaoInformacaoCadastral);
            this.gbAtualizacaoInformacaoCadastrtal.Location = new System.Drawing.Point(7, 10);
            this.gbAtualizacaoInformacaoCadastrtal.Name = "gbAtualizacaoInformacaoCadastrtal";
            this.gbAtualizacaoInformacaoCadastrtal.Size = new System.Drawing.Size(543, 307);
            this.gbAtualizacaoInformacaoCadastrtal.TabIndex = 0;
            this.gbAtualizacaoInformacaoCadastrtal.TabStop = false;
            this.gbAtualizacaoInformacaoCadastrtal.Tag = "1104";
            this.gbAtualizacaoInformacaoCadastrtal.Text = "Atualização das informações cadastraisXX";
            // 
            // panel24
            // 
            this.panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel24.Controls.Add(this.label7);
            this.panel24.Controls.Add(this.label8);
            this.panel24.Controls.Add(this.label10);
            this.panel24.Location = new System.Drawing.Point(273, 21);
            this.panel24.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(270, 34);
            this.panel24.TabIndex = 72;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 9;
            this.label7.Tag = "1105";
            this.label7.Text = "InformaçãoXX";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(202, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 8;
            this.label8.Tag = "1121";
            this.label8.Text = "ManualXX";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(125, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 28);
            this.label10.TabIndex = 10;
            this.label10.Tag = "1120";
            this.label10.Text = "Arquivo TextoXX";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel23
            // 
            this.panel23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel23.Controls.Add(this.lbAICInformacaoColuna1);
            this.panel23.Controls.Add(this.lbAICManualColuna1);
            this.panel23.Controls.Add(this.lbAICArquivoTextoColuna1);
            this.panel23.Location = new System.Drawing.Point(5, 21);
            this.panel23.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(269, 34);
            this.panel23.TabIndex = 13;
            // 
            // lbAICInformacaoColuna1
            // 
            this.lbAICInformacaoColuna1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAICInformacaoColuna1.AutoSize = true;
            this.lbAICInformacaoColuna1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAICInformacaoColuna1.Location = new System.Drawing.Point(3, 10);
            this.lbAICInformacaoColuna1.Name = "lbAICInformacaoColuna1";
            this.lbAICInformacaoColuna1.Size = new System.Drawing.Size(86, 13);
            this.lbAICInformacaoColuna1.TabIndex = 6;
            this.lbAICInformacaoColuna1.Tag = "1105";
            this.lbAICInformacaoColuna1.Text = "InformaçãoXX";
            this.lbAICInformacaoColuna1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAICManualColuna1
            // 
            this.lbAICManualColuna1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAICManualColuna1.AutoSize = true;
            this.lbAICManualColuna1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAICManualColuna1.Location = new System.Drawing.Point(202, 10);
            this.lbAICManualColuna1.Name = "lbAICManualColuna1";
            this.lbAICManualColuna1.Size = new System.Drawing.Size(64, 13);
            this.lbAICManualColuna1.TabIndex = 5;
            this.lbAICManualColuna1.Tag = "1121";
            this.lbAICManualColuna1.Text = "ManualXX";
            this.lbAICManualColuna1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAICArquivoTextoColuna1
            // 
            this.lbAICArquivoTextoColuna1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAICArquivoTextoColuna1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAICArquivoTextoColuna1.Location = new System.Drawing.Point(124, 3);
            this.lbAICArquivoTextoColuna1.Name = "lbAICArquivoTextoColuna1";
            this.lbAICArquivoTextoColuna1.Size = new System.Drawing.Size(79, 28);
            this.lbAICArquivoTextoColuna1.TabIndex = 7;
            this.lbAICArquivoTextoColuna1.Tag = "1120";
            this.lbAICArquivoTextoColuna1.Text = "Arquivo TextoXX";
            this.lbAICArquivoTextoColuna1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpAtualizacaoInformacaoCadastral
            // 
            this.flpAtualizacaoInformacaoCadastral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICItem);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICDescricao);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICPReco);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICPrecoPromo);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICDiasValidade);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICTipoVenda);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICImpDadas);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICFornecedor);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICImagem);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICSom);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICFracionador);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICCE1);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICConservacao);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICCE2);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICTara);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICCE3);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICDepto);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICCE4);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICInfoNutricional);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICGlaciamento);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICOperador);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICLote);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICCMidias);
            this.flpAtualizacaoInformacaoCadastral.Controls.Add(this.pICInfExtra);
            this.flpAtualizacaoInformacaoCadastral.Location = new System.Drawing.Point(5, 54);
            this.flpAtualizacaoInformacaoCadastral.MaximumSize = new System.Drawing.Size(2, 270);
            this.flpAtualizacaoInformacaoCadastral.MinimumSize = new System.Drawing.Size(538, 230);
            this.flpAtualizacaoInformacaoCadastral.Name = "flpAtualizacaoInformacaoCadastral";
            this.flpAtualizacaoInformacaoCadastral.Size = new System.Drawing.Size(538, 243);
            this.flpAtualizacaoInformacaoCadastral.TabIndex = 71;
            // 
            // pICItem
            // 
            this.pICItem.Controls.Add(this.lbAICItem);
            this.pICItem.Controls.Add(this.ckAICItemArquivo);
            this.pICItem.Controls.Add(this.ckAICItemManual);
            this.pICItem.Location = new System.Drawing.Point(5, 0);
            this.pICItem.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICItem.Name = "pICItem";
            this.pICItem.Size = new System.Drawing.Size(262, 20);
            this.pICItem.TabIndex = 2;
            this.pICItem.Tag = "True";
            // 
            // lbAICItem
            // 
            this.lbAICItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAICItem.AutoSize = true;
            this.lbAICItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAICItem.Location = new System.Drawing.Point(2, 3);
            this.lbAICItem.Name = "lbAICItem";
            this.lbAICItem.Size = new System.Drawing.Size(41, 13);
            this.lbAICItem.TabIndex = 8;
            this.lbAICItem.Tag = "1106";
            this.lbAICItem.Text = "ItemXX";
            this.lbAICItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemArquivo
            // 
            this.ckAICItemArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ckAICItemArquivo.AutoSize = true;
            this.ckAICItemArquivo.Checked = true;
            this.ckAICItemArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAICItemArquivo.ControleNavegacao = null;
            this.ckAICItemArquivo.Location = new System.Drawing.Point(153, 2);
            this.ckAICItemArquivo.Name = "ckAICItemArquivo";
            this.ckAICItemArquivo.Size = new System.Drawing.Size(15, 14);
            this.ckAICItemArquivo.TabIndex = 1;
            this.ckAICItemArquivo.UseVisualStyleBackColor = true;
            this.ckAICItemArquivo.CheckedChanged += new System.EventHandler(this.ckAICItem_CheckedChanged);
            // 
            // ckAICItemManual
            // 
            this.ckAICItemManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ckAICItemManual.AutoSize = true;
            this.ckAICItemManual.Checked = true;
            this.ckAICItemManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAICItemManual.ControleNavegacao = null;
            this.ckAICItemManual.Location = new System.Drawing.Point(221, 2);
            this.ckAICItemManual.Name = "ckAICItemManual";
            this.ckAICItemManual.Size = new System.Drawing.Size(15, 14);
            this.ckAICItemManual.TabIndex = 2;
            this.ckAICItemManual.UseVisualStyleBackColor = true;
            this.ckAICItemManual.CheckedChanged += new System.EventHandler(this.ckAICItem_CheckedChanged);
            // 
            // pICDescricao
            // 
            this.pICDescricao.Controls.Add(this.lbAICItemDescricao);
            this.pICDescricao.Controls.Add(this.ckAICItemDescricaoManual);
            this.pICDescricao.Controls.Add(this.ckAICItemDescricaoArquivo);
            this.pICDescricao.Location = new System.Drawing.Point(272, 0);
            this.pICDescricao.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICDescricao.Name = "pICDescricao";
            this.pICDescricao.Size = new System.Drawing.Size(262, 20);
            this.pICDescricao.TabIndex = 3;
            this.pICDescricao.Tag = "True";
            // 
            // lbAICItemDescricao
            // 
            this.lbAICItemDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAICItemDescricao.AutoSize = true;
            this.lbAICItemDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAICItemDescricao.Location = new System.Drawing.Point(2, 3);
            this.lbAICItemDescricao.Name = "lbAICItemDescricao";
            this.lbAICItemDescricao.Size = new System.Drawing.Size(69, 13);
            this.lbAICItemDescricao.TabIndex = 9;
            this.lbAICItemDescricao.Tag = "1107";
            this.lbAICItemDescricao.Text = "DescriçãoXX";
            this.lbAICItemDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemDescricaoManual
            // 
            this.ckAICItemDescricaoManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ckAICItemDescricaoManual.AutoSize = true;
            this.ckAICItemDescricaoManual.Checked = true;
            this.ckAICItemDescricaoManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAICItemDescricaoManual.ControleNavegacao = null;
            this.ckAICItemDescricaoManual.Location = new System.Drawing.Point(221, 2);
            this.ckAICItemDescricaoManual.Name = "ckAICItemDescricaoManual";
            this.ckAICItemDescricaoManual.Size = new System.Drawing.Size(15, 14);
            this.ckAICItemDescricaoManual.TabIndex = 4;
            this.ckAICItemDescricaoManual.UseVisualStyleBackColor = true;
            this.ckAICItemDescricaoManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            // 
            // ckAICItemDescricaoArquivo
            // 
            this.ckAICItemDescricaoArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ckAICItemDescricaoArquivo.AutoSize = true;
            this.ckAICItemDescricaoArquivo.Checked = true;
            this.ckAICItemDescricaoArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAICItemDescricaoArquivo.ControleNavegacao = null;
            this.ckAICItemDescricaoArquivo.Location = new System.Drawing.Point(153, 2);
            this.ckAICItemDescricaoArquivo.Name = "ckAICItemDescricaoArquivo";
            this.ckAICItemDescricaoArquivo.Size = new System.Drawing.Size(15, 14);
            this.ckAICItemDescricaoArquivo.TabIndex = 3;
            this.ckAICItemDescricaoArquivo.UseVisualStyleBackColor = true;
            this.ckAICItemDescricaoArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            // 
            // pICPReco
            // 
            this.pICPReco.Controls.Add(this.ckAICItemPrecoArquivo);
            this.pICPReco.Controls.Add(this.lbAICItemPreco);
            this.pICPReco.Controls.Add(this.ckAICItemPrecoManual);
            this.pICPReco.Location = new System.Drawing.Point(5, 20);
            this.pICPReco.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICPReco.Name = "pICPReco";
            this.pICPReco.Size = new System.Drawing.Size(262, 20);
            this.pICPReco.TabIndex = 4;
            this.pICPReco.Tag = "True";
            // 
            // ckAICItemPrecoArquivo
            // 
            this.ckAICItemPrecoArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ckAICItemPrecoArquivo.AutoSize = true;
            this.ckAICItemPrecoArquivo.Checked = true;
            this.ckAICItemPrecoArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAICItemPrecoArquivo.ControleNavegacao = null;
            this.ckAICItemPrecoArquivo.Location = new System.Drawing.Point(153, 2);
            this.ckAICItemPrecoArquivo.Name = "ckAICItemPrecoArquivo";
            this.ckAICItemPrecoArquivo.Size = new System.Drawing.Size(15, 14);
            this.ckAICItemPrecoArquivo.TabIndex = 5;
            this.ckAICItemPrecoArquivo.UseVisualStyleBackColor = true;
            this.ckAICItemPrecoArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            // 
            // lbAICItemPreco
            // 
            this.lbAICItemPreco.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAICItemPreco.AutoSize = true;
            this.lbAICItemPreco.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAICItemPreco.Location = new System.Drawing.Point(2, 3);
        }
    }
}
