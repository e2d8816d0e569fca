/*
 * Handles every reply the device sends while settings are being read from it or written to it over
 * a serial link, and builds the read and key-update requests that drive those exchanges. Incoming
 * bytes may first be reassembled through fetchRecvCmd, then searched for a frame whose length
 * field fits. The frame is copied into a uniform layout and dispatched on its message id. When
 * bkWorker is busy, each module's read confirmation is parsed and triggers the read of the next
 * module. When bkWorkerbywrite is busy, each write confirmation triggers the next module's write,
 * so both sessions advance as chains of request and reply. The shared WriteData fields
 * (bufferOffset, panduan, readModel, channelModel, ChArrarNum, rwModelFlag) carry the session
 * state between calls and between this handler and the send helpers.
 */
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Linq;
using System;
using System.Text;

namespace IntercomProgramSoft
{    
    public partial class FrmMain : Form
    {
		//收到机器返回的读数据之后，开始对读数据请求进行回复
		private void handleReadDeviceData(byte[] buffer, int readCount)
		{
			// Called once per chunk of received bytes. The chunk is turned into at most one
			// complete frame, which then advances the active read or write session; a partial or
			// unmatched chunk produces no dispatch.
			if(bkWorker.CancellationPending)
			{
				bkWorker.CancelAsync();
			}
			if(bkWorkerbywrite.CancellationPending)
			{
				bkWorkerbywrite.CancelAsync();
			}
			// Staging area for the normalized frame. It is grown below whenever it lacks room for
			// readCount plus 2, because the code may prepend one byte and append one byte.
			byte[] buffer1=new byte[18000];
			// Set only when a complete frame has been located and copied into buffer1; the
			// dispatch after the parsing block runs only when it is true.
			bool flagmsg=false;
			// Every call waits 400 ms before the connection check and parsing, so the handler
			// never answers faster than that.
			Thread.Sleep(400);
			if (isDeviceConnect())
			{
				try
				{
				}
				catch
				{
				}
				// The new count is added to the bytes still pending from earlier calls, and the
				// total is stored back. For example, 20 pending bytes plus 12 new ones make
				// readCount and bufferOffset 32.
				readCount=readCount+WriteData.bufferOffset;
				WriteData.bufferOffset=readCount;
				// With protocol code 1, fetchRecvCmd pulls a message out of WriteData.buffer and
				// reports through bufferOffset how many bytes it consumed. A null result returns
				// at once, leaving the unconsumed bytes counted for the next call.
				if(1==WriteData.protocolCode)
				{
					int bufferOffset=0;
					byte[] msgbuf= fetchRecvCmd(WriteData.buffer, WriteData.bufferOffset, ref bufferOffset);
					
					// The consumed bytes are removed from the pending count and the remainder is
					// moved to the front. For example, 32 pending with 30 consumed leaves 2 bytes,
					// moved to index 0.
					WriteData.bufferOffset-=bufferOffset;
					Array.Copy(buffer,bufferOffset,buffer,0,WriteData.bufferOffset);
					if(null==msgbuf)
					{
						return;
					}
					// From here on, buffer and readCount describe only the extracted message, not
					// the raw chunk.
					buffer=msgbuf;
					readCount=msgbuf.Length;
				}
                // When debugOut is 1, the received bytes are logged as one unbroken hex string.
                if (1 == WriteData.debugOut)
                {
                    LogHelper.WriteInfoLog("recv:" + BitConverter.ToString(buffer, 0, readCount).Replace("-", ""));
                }
				// Chunks of two bytes or fewer skip parsing entirely; flagmsg stays false and
				// nothing is dispatched.
				if(readCount>2)
				{
					if(buffer1.Length<readCount+2)
					{
						buffer1=new byte[readCount+2];
					}
					
					// This branch handles a chunk whose last two bytes are 85 then 170. The
					// else-if below handles a chunk ending in 85 alone.
					if(buffer[readCount-1]==170&&buffer[readCount-2]==85)
					{
						
						
						// In a chunk that ends correctly, bytes 6 and 7 equal to 129 and 10 are
						// treated as a connection error. The device is disconnected, a localized
						// warning is shown, pswflag is cleared and the session is left through
						// exitRW.
						if(buffer[6]==129&&buffer[7]==10)
						{
							this.disconnectDevice();
							if(WriteData.language == "English")
							{
								MessageBox_show("Connection abnormal", "Warning");
							}
							else if(WriteData.language == "Russian")
							{
								MessageBox_show("Аномальное соединение,", "112");
							}
							else
							{
								MessageBox_show("连接异常", "警告");
							}
							WriteData.pswflag=0;
							try
							{
								exitRW();
							}
							catch
							{
							}
						}
						else
						{
							// Scans for a frame start. A frame may open with a double 95 marker
							// followed by a two-byte length, or a single 95 marker followed by a
							// two-byte length. The first position whose length fits the remaining
							// bytes wins.
							for(int i=0;i<readCount;i++)
							{
								if(i+3<readCount&&buffer[i]==95&&buffer[i+1]==95)
								{
									// The length is little-endian. A double-marker frame matches
									// when readCount-i-6 equals it. For example, i=0, readCount=26
									// and length bytes 20,0 give len 20 = 26-0-6.
									ushort len=(ushort)((buffer[i+3]<<8)|buffer[i+2]);
									if((readCount-i-6)!=len)
									{
										continue;
									}                                   
									// A match ends the search. Pending bytes are cleared,
									// serialFlag and panduan are set to 1, and the frame is copied
									// from offset i into buffer1. buffer is repointed there, so
									// every later offset counts from the frame start.
									WriteData.bufferOffset=0;
									WriteData.serialFlag=1;
									WriteData.panduan =1;
									flagmsg=true;
									readCount=readCount-i;
									Array.Copy(buffer,i,buffer1,0,readCount);
									buffer=buffer1;
									break;
								}
								else if(i+2<readCount&&buffer[i]==95)
								{
									// For a single-marker frame the length sits one byte earlier
									// and the fixed overhead is 5 instead of 6. For example, i=0,
									// readCount=25 and len 20 matches.
									ushort len=(ushort)((buffer[i+2]<<8)|buffer[i+1]);
									
									if((readCount-i-5)==len)
									{
										
										WriteData.bufferOffset=0;
										WriteData.serialFlag=1;
										WriteData.panduan =1;
										flagmsg=true;
										readCount=readCount-i;
										Array.Copy(buffer,i,buffer1,0,readCount);
										// Shifting buffer1 up one place from the top down leaves
										// 95 at both index 0 and index 1. The single-marker frame
										// thus gets the double-marker layout, and readCount grows
										// by one. buffer1 always has room for the extra byte.
										for(int j=readCount;j>0;j--)
										{
											buffer1[j]=buffer1[j-1];
                                        }
										buffer[0]=95;
										readCount=readCount+1;
										buffer=buffer1;
										break;
									}
								}
							}
						}
					}
					else if(buffer[readCount-1]==85)
					{
						// The last byte is 85 but the 170 after it is missing. The overheads are
						// one less (5 and 4), and a 170 is appended after copying, so the
						// dispatched frame ends like a complete one.
						for(int i=0;i<readCount;i++)
						{
							if(i+3<readCount&&buffer[i]==95&&buffer[i+1]==95)
							{
								ushort len=(ushort)((buffer[i+3]<<8)|buffer[i+2]);
								if((readCount-i-5)!=len)
								{
									continue;
								}
								WriteData.bufferOffset=0;
								WriteData.serialFlag=1;
								WriteData.panduan =1;
								flagmsg=true;
								readCount=readCount-i;
								Array.Copy(buffer,i,buffer1,0,readCount);
								buffer1[readCount++]=170;
								buffer=buffer1;
								break;
							}
							else if(i+2<readCount&&buffer[i]==95)
							{
								ushort len=(ushort)((buffer[i+2]<<8)|buffer[i+1]);
								if((readCount-i-4)==len)
								{
									WriteData.bufferOffset=0;
									WriteData.serialFlag=1;
									WriteData.panduan =1;
									flagmsg=true;
									readCount=readCount-i;
									Array.Copy(buffer,i,buffer1,0,readCount);
									for(int j=readCount;j>0;j--)
									{
										buffer1[j]=buffer1[j-1];
                                    }
									buffer[0]=95;
									readCount=readCount+1;
									buffer1[readCount++]=170;
									buffer=buffer1;
									break;
								}
							}
						}
					}
					else if(WriteData.panduan==0)
					{
						
						// A chunk with neither ending counts as a connection failure only while
						// panduan is still 0, meaning no frame has been accepted since the last
						// connect request reset it. Later stray chunks are ignored.
						try
						{
							this.disconnectDevice();
							if(WriteData.language == "English")
							{
								MessageBox_show("Connection abnormal，Please check the machine again！","Warning");
							}
							else if(WriteData.language == "Russian")
							{
								MessageBox_show("Аномальное соединение, пожалуйста, проверьте машину заново\u00A0", "警告");
							}
							else
							{
								MessageBox_show("连接异常，请重新检查机器！","警告");
							}
							WriteData.pswflag=0;
							exitRW();
						}
						catch
						{
						}
					}
				}
			}                   
			// The message id is read little-endian from bytes 10 and 11 of the normalized frame.
			if(flagmsg)
			{
				ushort msg_id=(ushort)((buffer[11]<<8)|buffer[10]);
				// Read session. This path always returns at its end, so the write-session handling
				// never runs for the same frame.
				if(bkWorker.IsBusy)
				{
					// readModel 11 is the channel stage, where channelModel is reported as
					// progress. Otherwise progress is readModel*84/12, and a result below 7 is
					// reported as 6. For example, readModel 0 gives 6, readModel 3 gives 21 and
					// readModel 10 gives 70.
					if(WriteData.readModel==11)
					{					
						bkWorker.ReportProgress(WriteData.channelModel);
					}
					else
					{
						int itemp=WriteData.readModel*84/12;
						if(itemp<7)
						{
							itemp=6;
						}
						bkWorker.ReportProgress(itemp);
					}
					// These message ids need no action during a read; only the progress report
					// above applies to them.
					switch(msg_id)
					{
						case 4433:
						case 4434:
						case 4435:
						case HandShakeMsg.MSG_SSPC_SETDATA_CNF:
						{
						  break;
						}                        
						case HandShakeMsg.MSG_SPPC_CONNECT_CNF://
						{
                            // The timer is stopped while the connect confirmation is handled and
                            // restarted after it. A reply longer than 30 bytes is rejected through
                            // ConnectfailRemind.
                            timer.Stop();
							int setflag=0;
							if(readCount>30)
							{
								setflag=1;
								ConnectfailRemind();
							}
							if(setflag==0)
							{
								byte[] crc_cyhq={0,0};
								// The check bytes computed by crcyanzheng_write for a length of 30
								// must match bytes 26 and 27 before the model is accepted. Bytes
								// 14 and 15 carry the status: (0,255) accepted, (255,0) version
								// mismatch, (255,1) password needed, (255,2) model lookup, (255,3)
								// no data, and anything else ConnectAbnormal.
								crc_cyhq=crcyanzheng_write(buffer,30);
								byte[] byteModel={0, 0, 0, 0, 0, 0, 0, 0};
								if(buffer[14]==0&&buffer[15]==255)
								{
									if(buffer[26]==crc_cyhq[0]&&buffer[27]==crc_cyhq[1])
									{

										for(int i=0;i<8;i++)
										{
											byteModel[i]=buffer[16+i];
                                        }
										// The model name is bytes 16 to 23 read as ASCII, with
										// trailing NUL bytes trimmed.
										WriteData.IntercomModel = System.Text.Encoding.ASCII.GetString(byteModel).TrimEnd('\0');
										// Bit 0 of rwModelFlag ensures the first SYSINFO read is
										// sent only once, even when the connect confirmation
										// arrives again.
										if((WriteData.rwModelFlag&1)>0)
										{
											LogHelper.WriteInfoLog("have send read sysinfo");
										}
										else
										{
											sendReadReq((uint)SetModuleName.SYSINFO,1);
											WriteData.rwModelFlag=1;
										}
									}
									else
									{
										CrcerrorRemind();
									}
								}
								else if(buffer[14]==255&&buffer[15]==0) //版本不匹配
								{
									// The version text is built from the hardware byte in decimal
									// and the two hex digits of the software byte. For example,
									// hardware 2 and software 0x15 produce "V2.1.5".
									byte softwareversion=buffer[24];
									byte hardwareversion=buffer[25];
									string majorversion=hardwareversion.ToString();
									string version=Convert.ToString(softwareversion, 16).PadLeft(2, '0');
									
									string nostr=version.Substring(0,1);
									string onestr=version.Substring(1,1);
									if(WriteData.language == "English")
									{
										MessageBox_show("Software version does not match，Please use V" + majorversion+ "."
										                + nostr + "."+ onestr + " Cpsc.exe", "Error");
									}
									else if(WriteData.language == "Russian")
									{
										MessageBox_show("Версии не совпадают, используйте V" + majorversion+ "."
										                + nostr + "."+ onestr + " Cpsc.exe", "11");
									}
									else
									{
										MessageBox_show("版本不匹配，请使用 V" + majorversion+ "."+ nostr + "."
										                + onestr + " 写频软件" ,"错误");
									}
									exitRW();
								}
								else if(buffer[14]==255&&buffer[15]==1)
								{
									// After the password dialog, the connect request is serialized
									// and its CRC is computed from offset 4 over Length-8 bytes.
									// It is then serialized again so the new CRC is part of the
									// bytes sent.
									inputPW.ShowDialog();
									WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
									WriteData.pcConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPConnectReq, 4, WriteData.PCCPConnectReq.Length - 8);
									WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
									if (isDeviceConnect())
									{
										haveSendConnect=0;
										// The request is resent at most ten times, each time after
										// clearing serial data and resetting panduan to 0. The
										// loop stops early when readCount equals 30, and any other
										// count ends the handler through ConnectfailRemind.
										for(int i=0;i<10;i++)
										{
											cleanSerialportData();
											sendPackData(WriteData.PCCPConnectReq, 0, WriteData.PCCPConnectReq.Length);
											WriteData.panduan =0;
											haveSendConnect=1;
											if(readCount==30)
											{
												break;
											}
                                        }
										if(readCount!=30)
										{
											ConnectfailRemind();
											return;
										}
									}
									else
									{
										exitRW();
									}                                                  
									// The read key used for this connect attempt is cleared once
									// it has been sent.
									WriteData.pcConnectReq.readKey=0;
								}
								else if(buffer[14]==255&&buffer[15]==2)
								{
									// When the reported model name is a value in modelDict, its
									// key becomes IntercomModel. The SYSINFO read is requested in
									// either case.
									byte[] byteliebiao = {0, 0, 0, 0, 0, 0, 0, 0};
									for(int i=0;i<8;i++)
									{
										byteliebiao[i]=buffer[16+i];
                                    }
									string intercomtype = System.Text.Encoding.ASCII.GetString(byteliebiao).TrimEnd('\0');
									if (modelDict.ContainsValue(intercomtype))
									{
										WriteData.IntercomModel = modelDict.FirstOrDefault(keyv => keyv.Value == intercomtype).Key;
									}
									sendReadReq((uint)SetModuleName.SYSINFO,1);
								}
								else if(buffer[14]==255 && buffer[15]==3)
								{
									// Only English has its own text here; every other language
									// gets the Chinese message.
									if(WriteData.language == "English")
									{
										MessageBox_show("data was not found","error");
									}
									else
									{
										MessageBox_show("没有写频数据,请先打开DMR模块","错误");
									}
									exitRW();
								}
								else
								{
                                    ConnectAbnormal();
								}
							}
                            timer.Start();
						}
						break;
						case HandShakeMsg.MSG_SSPC_UPLOADDATA_CNF:
                            {
                                // For upload confirmations, the sub id is read little-endian from
                                // bytes 18 and 19.
                                ushort subid = (ushort)((buffer[19] << 8) | buffer[18]);
                                switch (subid)
                                {
                                    // Each read case follows the same pattern: stop the timer,
                                    // parse the module, then call crcVerification with the module
                                    // size times its item count plus 26, the next module and that
                                    // module's item count. readModel is then advanced. The order
                                    // is SYSINFO, SYSSET, BUTTON, VOCKEY (30), CONTACT (200),
                                    // GROUP (32), EMG, TEXT (20), SCANSET, SCANLIST (32), ZONE and
                                    // CHANNEL (16).
                                    case DataSubMsgID.SUBID_SETDATA_READ_SYSTEM:
                                        timer.Stop();
                                        acceptSPPCSysInfoCnf(buffer);
                                        // The password state is cleared as soon as system info has
                                        // been read.
                                        WriteData.pswflag = 0;
                                        crcVerification(buffer, Marshal.SizeOf(WriteData.sysInfo) + 26, (int)SetModuleName.SYSSET, 1);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_SYSSET:
                                        timer.Stop();
                                        acceptSPPCSYSSETCnf(buffer);
                                        crcVerification(buffer, Marshal.SizeOf(WriteData.sysSet) + 26, (int)SetModuleName.BUTTON, 1);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_BUTTON:
                                        timer.Stop();
                                        acceptSPPCBUTTONCnf(buffer);
                                        crcVerification(buffer, Marshal.SizeOf(WriteData.button) + 26, (int)SetModuleName.VOCKEY, 30);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_VOCKEY:
                                        timer.Stop();
                                        acceptSPPCVOCKEYCnf(buffer);
                                        int itempSize = 0;
                                        // The key record size depends on BRILAREL_AES_SUPPORT.
                                        // sendReadReq makes the same choice, so the requested and
                                        // checked lengths agree.
                                        if (BRILAREL_AES_SUPPORT)
                                            itempSize = Marshal.SizeOf(WriteData.vockey_aes);
                                        else
                                            itempSize = Marshal.SizeOf(WriteData.vockey);
                                        crcVerification(buffer, itempSize * 30 + 26, (int)SetModuleName.CONTACT, 200);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_CONTACT:
                                        timer.Stop();
                                        acceptSPPCCONTACTCnf(buffer);
                                        crcVerification(buffer, Marshal.SizeOf(WriteData.contact) * 200 + 26, (int)SetModuleName.GROUP, 32);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_GROUP:
                                        timer.Stop();
                                        acceptSPPCGROUPCnf(buffer);
                                        crcVerification(buffer, Marshal.SizeOf(WriteData.groupList) * 32 + 26, (int)SetModuleName.EMG, 1);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_EMG:
                                        timer.Stop();
                                        acceptSPPCEMGCnf(buffer);
                                        crcVerification(buffer, Marshal.SizeOf(WriteData.digEme) + 26, (int)SetModuleName.TEXT, 20);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_TEXT:
                                        timer.Stop();
                                        acceptTextCnf(buffer);
                                        // Text replies get no crcVerification call; the SCANSET
                                        // read is requested directly.
                                        sendReadReq((uint)SetModuleName.SCANSET, 1);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_SCANSET:
                                        timer.Stop();
                                        acceptSPPCSCANSETCnf(buffer);
                                        crcVerification(buffer, Marshal.SizeOf(WriteData.scanset) + 26, (int)SetModuleName.SCANLIST, 32);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_SCANLIST:
                                        timer.Stop();
                                        acceptSPPCSCANLISTCnf(buffer);
                                        crcVerification(buffer, Marshal.SizeOf(WriteData.scanlist1_210) * 32 + 26, (int)SetModuleName.ZONE, 64);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_ZONE:
                                        timer.Stop();
                                        acceptSPPCZONECnf(buffer);
                                        // Before channels are read, every channel's ChNum and the
                                        // block index ChArrarNum are reset to 0, so channel blocks
                                        // are counted from the first one.
                                        for (int i = 0; i < maxChannelNum; i++)
                                            WriteData.channels[i].ChNum = 0;
                                        WriteData.ChArrarNum = 0;
                                        // The log line names this source file and line.
                                        // GetFileName returns null when no symbol information is
                                        // present, and logging is then skipped. The loop strips
                                        // the path up to the last backslash.
                                        StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                                        string fileName = sf.GetFileName();
                                        if (fileName != null)
                                        {
                                            while (fileName.IndexOf("\\") >= 0)
                                                fileName = fileName.Substring(fileName.IndexOf("\\") + 1);
                                            LogHelper.WriteInfoLog(string.Format("file:{0},line:{1}, start read channel,WriteData.ChArrarNum={2}", fileName, sf.GetFileLineNumber(), WriteData.ChArrarNum));
                                        }

                                        crcVerification(buffer, Marshal.SizeOf(WriteData.zone) * 16 + 26, (int)SetModuleName.CHANNEL, 16);
                                        WriteData.readModel++;
                                        timer.Start();
                                        break;
                                    case DataSubMsgID.SUBID_SETDATA_READ_CHANNEL:
                                        timer.Stop();
                                        acceptSPPCCHANNELCnf(buffer);
                                        // ChArrarNum, as left after acceptSPPCCHANNELCnf, decides
                                        // what happens next. At 0 the read ends with the effect
                                        // request; above 0 the next block of 16 channels is
                                        // requested and the timer is restarted.
                                        if (WriteData.ChArrarNum == 0)
                                        {
                                            sendREADEffectReq();
                                        }
                                        else if (WriteData.ChArrarNum > 0)
                                        {
                                            // Channel progress advances by 1 per block for the
                                            // four listed models. Other models advance by 8, and
                                            // only when ChArrarNum is 1 or 63.
                                            if(WriteData.IntercomModel=="D320"||
                                                WriteData.IntercomModel=="DM322"||
                                                WriteData.IntercomModel=="DM322T"||
                                                WriteData.IntercomModel=="DM322R")
                                            {
                                                WriteData.channelModel += 1;
                                            }
                                            else if(WriteData.ChArrarNum==1||WriteData.ChArrarNum==63)
                                            {
                                                WriteData.channelModel += 8;
                                            }
                                            sendReadReq((uint)SetModuleName.CHANNEL, 16);
                                            timer.Start();
                                        }
                                        break;
                                }
                                break;
                            }
					}
					return;
				}
				// Write session. Progress uses divisor 11 instead of 12. For example, readModel 5
				// reports 38, and readModel 0 reports 6.
				if(bkWorkerbywrite.IsBusy)
				{
					if(WriteData.readModel==11)
					{					
						bkWorkerbywrite.ReportProgress(WriteData.channelModel);
					}
					else
					{
						int itemp=WriteData.readModel*84/11;
						if(itemp<7)
						{
							itemp=6;
						}
						bkWorkerbywrite.ReportProgress(itemp);
					}
					// Upload confirmations and the other listed ids need no action while writing.
					switch(msg_id)
					{
						case 4433:
						case 4434:
						case 4435:
						case HandShakeMsg.MSG_SSPC_UPLOADDATA_CNF:
						case 4438:
						case 4439:
						case 4440:
						  break; 
						case HandShakeMsg.MSG_SPPC_CONNECT_CNF:
							{
                                timer.Stop();
								int setflag=0;
								if(readCount>30)
								{
									setflag=1;
									this.ConnectfailRemind();
								}
								if(setflag==0)
								{								
									byte[] crc_cyhq={0,0};
									crc_cyhq=crcyanzheng_write(buffer,30);
									// On a matching check, sendSYSVERWrite starts the write chain.
									// Bit 0 of rwModelFlag keeps it from being sent twice.
									if(buffer[14]==0&&buffer[15]==255)
									{
										byte[] bytexinghao = {0, 0, 0, 0, 0, 0, 0, 0};
										for(int i=0;i<8;i++)
										{
											bytexinghao[i]=buffer[16+i];
                                        }
                                        string tmpType= System.Text.Encoding.ASCII.GetString(bytexinghao).TrimEnd('\0');
										if(crc_cyhq[0]==buffer[26]&&crc_cyhq[1]==buffer[27])
										{
											if((WriteData.rwModelFlag&1)>0)
											{
												LogHelper.WriteInfoLog("have send write sysver req");
											}
											else
											{
												sendSYSVERWrite();
												WriteData.rwModelFlag=1;
											}
										}
										else
										{
											CrcerrorRemind();
										}
									}
									else if(buffer[14]==255 && buffer[15]==0) //版本不匹配
									{
										byte softwareversion=buffer[24];
										byte hardwareversion=buffer[25];
										string majorversion=hardwareversion.ToString();
										string version=Convert.ToString(softwareversion, 16).PadLeft(2, '0');
										
										string nostr=version.Substring(0,1);
										string onestr=version.Substring(1,1);
										if(WriteData.language == "English")
										{
											MessageBox_show("Software version does not match，Please use V" + majorversion+ "." 
											                + nostr + "."+ onestr + " Cpsc.exe", "Error");
										}
										else if(WriteData.language == "Russian")
										{
											MessageBox_show("Версии не совпадают, используйте V" + majorversion+ "." 
											                + nostr + "."+ onestr + " Cpsc.exe", "Error");
										}
										else
										{
											MessageBox_show("版本不匹配，请使用 V" + majorversion+ "."+ nostr + "."
											                + onestr +" 写频软件","错误");
										}
										exitRW();
									}
									else if(buffer[14]==255 && buffer[15]==1)
									{
										inputPW.ShowDialog();                        
										WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
										WriteData.pcConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPConnectReq, 4, WriteData.PCCPConnectReq.Length - 8);
										WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
										if (isDeviceConnect())
										{
											haveSendConnect=0;
											for(int i=0;i<10;i++)
											{
												cleanSerialportData();
												sendPackData(WriteData.PCCPConnectReq, 0, WriteData.PCCPConnectReq.Length);
												WriteData.panduan =0;
												haveSendConnect=1;
												if(readCount==30)
												{
													break;
												}
                                            }
											if(readCount!=30)
											{
												ConnectfailRemind();
												return;
											}
										}
										else
										{
											exitRW();
										}
										WriteData.pcConnectReq.readKey=0;
									}
									else if(buffer[14]==255 && buffer[15]==2)	//型号不匹配
									{
										byte[] byteliebiao = {0, 0, 0, 0, 0, 0, 0, 0};
										for(int i=0;i<8;i++)
										{
											byteliebiao[i]=buffer[16+i];
                                        }
										string intercomtype = System.Text.Encoding.ASCII.GetString(byteliebiao).TrimEnd('\0');
										// The expected model is named only when the reported name
										// is in modelDict and differs from the current
										// IntercomModel. Otherwise the generic retry message is
										// shown.
										if (modelDict.ContainsValue(intercomtype) &&
										    WriteData.IntercomModel != modelDict.FirstOrDefault(keyv => keyv.Value == intercomtype).Key)
										{
											String models = modelDict.FirstOrDefault(keyv => keyv.Value == intercomtype).Key;
											
											if(WriteData.language == "English")
											{
												MessageBox_show("model mismatch，please use " + models + " model","error");
											}
											else
											{
												MessageBox_show("机型不匹配，请使用 " + models +" 机型","错误");
											}
										}
										else
										{
											if(WriteData.language == "English")
											{
												MessageBox_show("Connection abnormal,please try again","error");
											}
											else
											{
												MessageBox_show("连接异常，请重试","错误");
											}
										}
										exitRW();
									}
									else if(buffer[14]==255 && buffer[15]==3)
									{
										if(WriteData.language == "English")
										{
											MessageBox_show("data was not found","error");
										}
										else
										{
											MessageBox_show("没有写频数据,请先打开DMR模块","错误");
										}
										exitRW();
									}
									else
									{
										if(WriteData.language == "English")
										{
											MessageBox_show("Connection abnormal,please try again","error");
										}
										else if(WriteData.language == "Russian")
										{
											MessageBox_show("Аномальное соединение, попробуйте еще раз", "11");
										}
										else
										{
											MessageBox_show("连接异常，请重试","错误");
										}
										exitRW();
									}
								}
                                timer.Start();
							}
							break;
						case HandShakeMsg.MSG_SSPC_SETDATA_CNF:
							{
								// When RWdelaytime is set, each write confirmation first waits
								// delaytime milliseconds.
								if(RWdelaytime)
								{
									Thread.Sleep(delaytime);
								}
								// Set-data confirmations carry the sub id in bytes 16 and 17, two
								// bytes earlier than in upload confirmations.
								ushort subid=(ushort)((buffer[17]<<8)|buffer[16]);
								switch(subid)
								{
									// Each write case checks the bytes computed by
									// crcyanzheng_write for a length of 24 against bytes 20 and
									// 21. A match sends the write named in that case and advances
									// readModel. A mismatch calls CrcerrorRemind and sends nothing
									// further.
									case DataSubMsgID.SUBID_SETDATA_WRITE_SYSSET:
                                        timer.Stop();
										WriteData.pswflag = 0;
										byte[] crc_sysset=crcyanzheng_write(buffer,24);
										if(crc_sysset[0]==buffer[20]&&crc_sysset[1]==buffer[21])
										{
											sendSYSSETWrite();
											WriteData.readModel += 1;
										}
										else
										{		
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_BUTTON:
                                        timer.Stop();
										byte[] crc_button=crcyanzheng_write(buffer,24);
										if(crc_button[0]==buffer[20]&&crc_button[1]==buffer[21])
										{
											sendBUTTONWrite();
											WriteData.readModel += 1;
										}
										else
										{
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_VOCKEY:
                                        timer.Stop();
										byte[] crc_vockey=crcyanzheng_write(buffer,24);
										if(crc_vockey[0]==buffer[20]&&crc_vockey[1]==buffer[21])
										{
											sendVOCKEYWrite();
											WriteData.readModel += 1;
										}
										else
										{
									        CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_CONTACT:
										timer.Stop();
										byte[] crc_Contact=crcyanzheng_write(buffer,24);
										if(crc_Contact[0]==buffer[20]&&crc_Contact[1]==buffer[21])
										{
											sendCONTACTWrite();
											WriteData.readModel += 1;
										}
										else
										{
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_GROUP:
                                        timer.Stop();
										byte[] crc_group=crcyanzheng_write(buffer,24);
										if(crc_group[0]==buffer[20]&&crc_group[1]==buffer[21])
										{
											sendGROUPWrite();
											WriteData.readModel += 1;
										}
										else
										{
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_EMG:
                                        timer.Stop();
										byte[] crc_EMG=crcyanzheng_write(buffer,24);
										if(crc_EMG[0]==buffer[20]&&crc_EMG[1]==buffer[21])
										{
											sendEMGWrite();
											WriteData.readModel += 1;
										}
										else
										{
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_TEXT:
										timer.Stop();
										byte[] crc_text=crcyanzheng_write(buffer,24);
										if(crc_text[0]==buffer[20]&&crc_text[1]==buffer[21])
										{
											sendTEXT_210Write();
											WriteData.readModel += 1;
										}
										else
										{
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_SCANSET:
                                        timer.Stop();
										// The SCANSET confirmation has no check; the next write is
										// sent unconditionally.
										sendSCANSETWrite();
										WriteData.readModel += 1;
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_SCANLIST:
                                        timer.Stop();
										byte[] crc_scanlist=crcyanzheng_write(buffer,24);
										if(crc_scanlist[0]==buffer[20]&&crc_scanlist[1]==buffer[21])
										{
											sendSCANLISTWrite();
											WriteData.readModel += 1;
										}
										else
										{
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_ZONE:
                                        timer.Stop();
										byte[] crc_zone=crcyanzheng_write(buffer,24);
										if(crc_zone[0]==buffer[20]&&crc_zone[1]==buffer[21])
										{
											// WriteDataAnaFreqReq runs before the zone write is
											// sent.
											WriteDataAnaFreqReq();
											sendZONEWrite();
											WriteData.readModel += 1;
										}
										else
										{
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_CHANNEL:
                                        timer.Stop();
										byte[] crc_channel=crcyanzheng_write(buffer,24);
										if(crc_channel[0]==buffer[20]&&crc_channel[1]==buffer[21])
										{
											sendCHANNELWrite();
											WriteData.readModel += 1;
										}
										else
										{
											CrcerrorRemind();
										}
                                        timer.Start();
										break;
									case DataSubMsgID.SUBID_SETDATA_WRITE_CHANNEL_END:
                                        timer.Stop();
										// Channel writing ends when ChArrarNum is 0 or has reached
										// sysInfo.ChannelGroupNum; the effect request is then sent
										// and ChArrarNum is reset to 0. For example, with
										// ChannelGroupNum 4 and ChArrarNum 2, another channel
										// block is written instead.
										if(WriteData.ChArrarNum == 0 || WriteData.ChArrarNum >= WriteData.sysInfo.ChannelGroupNum)
										{
											sendREADEffectReq();
											WriteData.ChArrarNum = 0;
										}
										else
										{
											sendCHANNELWrite();
											if(WriteData.ChArrarNum == 1 || WriteData.ChArrarNum == 63)
											{
												WriteData.channelModel+=8;
											}
										}
                                        timer.Start();
										break;
								}
								break;
							}
						// The effect confirmation stops the timer and does not restart it.
						case HandShakeMsg.MSG_SPPC_READEFFECT_CNF:
                            timer.Stop();
							break;						
					}
				}
			}
		}
		/// <summary>
		/// Each tick of timer2 calls exit().
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			exit();
		}
		
		/// <summary>
        /// 发送读数据请求
        /// </summary>
        /// <param name="module">模块名称</param>
        /// <param name="items">请求项数</param>
        private void sendReadReq(uint module,ushort items = 1)
        {
            // The header length is the structure size minus 6, and msgLen is the size minus 18.
            // For example, a 34-byte request gives 28 and 16.
            WriteData.pcReadReq.msgHead.len = (ushort)(Marshal.SizeOf(WriteData.pcReadReq) - 6);
            WriteData.pcReadReq.msgHead.msgID = HandShakeMsg.MSG_PCSP_READDATA_REQ;
            WriteData.pcReadReq.msgHead.msgLen = (ushort)(Marshal.SizeOf(WriteData.pcReadReq) - 18);
            WriteData.pcReadReq.ItemNum = items;
            // DataAddr carries the module id, and DataLength carries the size of one item of that
            // module. A module not listed in the switch leaves DataLength at 0.
            WriteData.pcReadReq.DataAddr = (ushort)(module);
            int subLength = 0;
            switch (module)
            {
			    case (uint)SetModuleName.SYSINFO:
                    subLength = Marshal.SizeOf(WriteData.sysInfo);
                    break;
			    case (uint)SetModuleName.SYSSET:
                    subLength = Marshal.SizeOf(WriteData.sysSet);
                    break;
			    case (uint)SetModuleName.BUTTON:
                    subLength = Marshal.SizeOf(WriteData.button);
                    break;
			    case (uint)SetModuleName.VOCKEY:
					if(BRILAREL_AES_SUPPORT)
						subLength = Marshal.SizeOf(WriteData.vockey_aes);
					else
						subLength = Marshal.SizeOf(WriteData.vockey);
                    break;
			    case (uint)SetModuleName.CONTACT:
                    subLength = Marshal.SizeOf(WriteData.contact);
                    break;
			    case (uint)SetModuleName.GROUP:
                    subLength = Marshal.SizeOf(WriteData.groupList);
                    break;
			    case (uint)SetModuleName.EMG:
                    subLength = Marshal.SizeOf(WriteData.digEme);
                    break;
			    case (uint)SetModuleName.SCANSET:
                    subLength = Marshal.SizeOf(WriteData.scanset);
                    break;
			    case (uint)SetModuleName.SCANLIST:
                    subLength = Marshal.SizeOf(WriteData.scanlist1_210);
                    break;
			    case (uint)SetModuleName.ZONE:
                    subLength = Marshal.SizeOf(WriteData.zone);
                    break;
			    case (uint)SetModuleName.CHANNEL:
                    subLength = Marshal.SizeOf(WriteData.channel);
                    break;
			    case (uint)SetModuleName.TEXT:
                    subLength = Marshal.SizeOf(WriteData.text);
                    break;
			}
            WriteData.pcReadReq.DataLength = (ushort)subLength;
			
			// The stored CPWriteKey is sent as the read key only when CPKey is 1; otherwise the
			// key is 0.
			if(WriteData.sysSet.CPKey==1)
        	{
            	WriteData.pcReadReq.ReadKey = WriteData.sysSet.CPWriteKey;
        	}
        	else
        	{
            	WriteData.pcReadReq.ReadKey = 0x00000000;
        	}
			
            // ChArrarnum tells the device which channel block is wanted. It matters only for
            // CHANNEL reads.
            WriteData.pcReadReq.ChArrarnum = (ushort)WriteData.ChArrarNum;
            // The structure is serialized once so the CRC can be computed from offset 4 over
            // size-8 bytes. It is then serialized again so the sent bytes include that CRC.
            WriteData.PCCPReadReq = StructureToByteArray(WriteData.pcReadReq);
            WriteData.pcReadReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPReadReq, 4, Marshal.SizeOf(WriteData.pcReadReq) - 8);
            WriteData.PCCPReadReq = StructureToByteArray(WriteData.pcReadReq);
			if(RWdelaytime)
			{
				Thread.Sleep(delaytime);
			}
			sendPackData(WriteData.PCCPReadReq, 0, Marshal.SizeOf(WriteData.pcReadReq));
        }

        /// <summary>
        /// 对dmd2200 支持的读写秘钥功能
        /// </summary>
        /// <param name="buffer"></param>
        private void acceptPCSPKeyReq(byte[] buffer)
        {
            // The key confirmation is parsed from offset 0 into WriteData.spKeyCnf. When keyOn is
            // 1, a centered modal dialog asks for the write password and is disposed after it
            // closes.
            object tmpObj = new sSPPCKeyCnf(1);
            ByteArrayToStructure(buffer, ref tmpObj, 0);
            WriteData.spKeyCnf = (sSPPCKeyCnf)tmpObj;
            if (WriteData.spKeyCnf.keyOn == 1)
            {
                Form tmpF1 = new inputPassWordOfWrite();
                tmpF1.StartPosition = FormStartPosition.CenterScreen;
                //得到此次写模块写密码
                tmpF1.ShowDialog();
                tmpF1.Dispose();
            }
        }
        private void acceptTextCnf(byte[] buffer)
        {
            // Twenty text entries are read from consecutive records starting at offset 24. The
            // boxed tmpObj is reused, and each cast copies the current value into
            // WriteData.texts[i].
            object tmpObj = new sText(1);
            int subLength = Marshal.SizeOf(WriteData.text);
            for (int i = 0; i < 20; i++)
            {
                ByteArrayToStructure(buffer, ref tmpObj, 24 + i * subLength);
                WriteData.texts[i] = (sText)tmpObj;
            }
        }
		
		//增加读密码修改
        private void sendPCSPUPKEYDATAReq()
        {
            // The request is sent only when changeRead is 1. It is authorized with the current key
            // from spKeyCnf, and keyType 0 selects the read key. A keyRead of 0xffffffff turns the
            // key off (keyOn 0), and any other value turns it on.
            if (WriteData.changeRead == 1)
            {
                WriteData.psUpDateKey.writeKey = WriteData.spKeyCnf.key;
                WriteData.psUpDateKey.keyType = 0;
                if (WriteData.keyRead == 0xffffffff)
                    WriteData.psUpDateKey.keyOn = 0;
                else
                    WriteData.psUpDateKey.keyOn = 1;
                WriteData.psUpDateKey.key = WriteData.keyRead;
                WriteData.SPPCUpDateKeyReq = StructureToByteArray(WriteData.psUpDateKey);
                // The CRC covers 22 bytes from offset 4, and exactly 30 bytes are sent. The
                // structure is serialized before and after the CRC so the sent bytes include it.
                WriteData.psUpDateKey.msgTail.crc = BLCrc16CcittEncode(WriteData.SPPCUpDateKeyReq, 4, 22);
                WriteData.SPPCUpDateKeyReq = StructureToByteArray(WriteData.psUpDateKey);
                sendPackData(WriteData.SPPCUpDateKeyReq, 0, 30);
            }
        }
        //增加写密码修改的处理
        private void sendPCSPUPKEYDATAReqOFWrite()
        {
            // This mirrors the read-key update with keyType 1 and keyWrite.
            if (WriteData.changeWrite == 1)
            {
                WriteData.psUpDateKey.writeKey = WriteData.spKeyCnf.key;
                WriteData.psUpDateKey.keyType = 1;
                if (WriteData.keyWrite == 0xffffffff)
                    WriteData.psUpDateKey.keyOn = 0;
                else
                    WriteData.psUpDateKey.keyOn = 1;
                WriteData.psUpDateKey.key = WriteData.keyWrite;
                WriteData.SPPCUpDateKeyReq = StructureToByteArray(WriteData.psUpDateKey);
                WriteData.psUpDateKey.msgTail.crc = BLCrc16CcittEncode(WriteData.SPPCUpDateKeyReq, 4, 22);
                WriteData.SPPCUpDateKeyReq = StructureToByteArray(WriteData.psUpDateKey);
                sendPackData(WriteData.SPPCUpDateKeyReq, 0, 30);
            }
            // passWord takes keyWrite on every call, even when changeWrite is not 1 and nothing is
            // sent.
            WriteData.passWord = WriteData.keyWrite;
        }

    }
}
