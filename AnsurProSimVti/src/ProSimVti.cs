/*
 * Drives a ProSim simulator over either an FTDI link or a wireless utility. Connect tries FTDI
 * first and falls back to wireless, and sets _isWireless, which every later send checks to pick
 * the link. RunTest takes a pipe-separated command string, wraps it in remote and local commands
 * and sends each part. For status commands it polls the device in a loop until a timeout flag is
 * set by a one-shot threading timer, a timer dialog or an abort. Shared flags such as _boolAbort,
 * _boolTimeOut and _boolAutoSeq are written by public methods, UI event handlers and the timer
 * callback, and read by those polling loops. Most methods swallow exceptions and return empty or
 * false.
 */
using System;

namespace AnsurProSimVti
{
	public class ProSimVti : IDisposable
	{
		#region Member Variables
		/// <summary>
		/// Ends RunTest's polling do-while when true. StartTimer clears it; Timer_Elapsed (on a
		/// timer thread), DisConnect and the auto-sequence branches set it.
		/// </summary>
		private bool _boolTimeOut;
		/// <summary>
		/// Set by Abort, by DisConnect and when the user closes the pressure display; cleared only
		/// at the start of ConnectFTDI. RunTest checks it before each command part and on every
		/// polling pass.
		/// </summary>
		private bool _boolAbort;
		/// <summary>
		/// Becomes true once the serial-number selection dialog has been shown; nothing here clears
		/// it.
		/// </summary>
		private bool _boolUIDisplay;
		private bool _boolHiddenMode;
		/// <summary>
		/// Makes Dispose(bool) release resources at most once.
		/// </summary>
		private bool _boolDispose;
		private bool _boolEnableResults;
		private bool _boolInstrConnected;
		private bool _boolLastStep;
		private bool _boolDataUpdate;
		/// <summary>
		/// When true, RunTest shows the timer dialog instead of starting the threading timer, and
		/// skips sending local-mode command parts.
		/// </summary>
		private bool _boolAutoSeq;
		private bool _boolCommError;
		/// <summary>
		/// Set by ConnectFTDI when a stored device string was given but reconnecting with it
		/// failed; the next RunTest consumes it and makes sure the command starts with the remote
		/// command.
		/// </summary>
		private bool _boolInstrumentChange;
		/// <summary>
		/// When true, DisplayTimer returns without showing anything.
		/// </summary>
		private bool _boolTimerAnimation;
		/// <summary>
		/// Gates the Error event; it is raised on communication errors only while this is true.
		/// </summary>
		private bool _boolError;

		/// <summary>
		/// One-shot timer created by StartTimer and disposed by StopTimer or its own callback.
		/// </summary>
		private System.Threading.Timer _trtimer;

		private FTDIDevice _ftdiDevice;

		/// <summary>
		/// Set only by ResourceCommand. RunTest, DisplayTimer and taInfo_SendCommand branch on it
		/// (720, 730, 740 and 750 are handled specially).
		/// </summary>
		private int _intTestID;
		/// <summary>
		/// Moved up or down by the step dialog's events and reset to 1 by StopStep.
		/// </summary>
		private int _intStepNumber;
		private int _intNoOfSteps;

		/// <summary>
		/// Last status reply, trimmed to the field each test needs; exposed through ReceivedData.
		/// </summary>
		private String _strRXData = String.Empty;
		/// <summary>
		/// Value pushed by the timer animation's ValueUpdated event; RunTest clears it at the start
		/// of each run.
		/// </summary>
		private String _strData = String.Empty;
		private string _strMeasurements = String.Empty;
		private string _strTestName = String.Empty;
		private string _strValues = String.Empty;
		private string _strAllMeasurementData = String.Empty;
		/// <summary>
		/// Measurement data copied from the step container dialog after it closes.
		/// </summary>
		private string _strStepContainData = String.Empty;

		private StepControl _scStep;
		private TimerAnimation _taInfo;

		/// <summary>
		/// Pressure form used by DisplayTimer and taInfo_SendCommand for test 750. It is separate
		/// from the local pressure form that RunTest creates.
		/// </summary>
		public static MeasurementPressure _objMeasurementPressure;

		//Constants
		private int _delayTimer = 50;
  
		/// <summary>
		/// Copied onto every pressure form before it is shown.
		/// </summary>
		public string PressureUnitSelected { get; set; }

		/// <summary>
		/// Raised once per RunTest, just before the first status command's polling starts.
		/// </summary>
		public event EventHandler EnableInfoText; // delegated event
		/// <summary>
		/// Next and Previous are raised from the step dialog's handlers, so a subscriber can set
		/// MeasurementDescriptions for the new step.
		/// </summary>
		public event EventHandler Next; // delegated event
		public event EventHandler Previous; // delegated event
		/// <summary>
		/// Raised on communication errors, only while IsError is true.
		/// </summary>
		public event EventHandler Error; // delegated event

		#region Wireless Parameters

		/// <summary>
		/// Set true only by Connect when the wireless scan succeeds; AutoSeqData sets it false on a
		/// wireless communication error.
		/// </summary>
		private bool _isWireless;

		private Ansur_Wifi_Utility.ConfigurationUtilityModel _wirelessUtility;

		#endregion //Wireless Parameters

		#endregion

		#region Constructor & Methods
		/// <summary>
		/// Builds both transports and sets up wireless logging. Because any exception is swallowed
		/// here, the transport fields may stay null, and other members null-check them before use.
		/// </summary>
		public ProSimVti()
		{
			try
			{
				//Name the Log File path			
				_logData = new LOGData();
				_ftdiDevice = new FTDIDevice();
				_wirelessUtility = new Ansur_Wifi_Utility.ConfigurationUtilityModel();
				_wirelessUtility.SetLogPath = "ProSim8MainDataLog_WIFI_Connector.txt"; //Log File Name

				_wirelessUtility.MonitorData = true; //Turn it on to verify Sending and Receiving Data
				_wirelessUtility.DontThrowExceptions = true; //This should be false to catch the Exceptions
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Denotes the return value received from the ProSim Device
		/// </summary>
		public bool EnableResults
		{
			// Set by RunTest once a status command has taken the polling path or has returned a
			// usable reply, and by taInfo_SendCommand for test 720.
			get
			{
				return _boolEnableResults;
			}
		}

		/// <summary>
		/// Stops the background thread execution
		/// </summary>
		public void Abort()
		{
			// Only the FTDI device is told to abort; the wireless utility sees just the flag
			// through RunTest's checks.
			try
			{
				_boolAbort = true;
				if (_ftdiDevice != null)
				{
					_ftdiDevice.Abort();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sends the Command to the ProSim8 Device
		/// </summary>
		/// <param name="strCommand"></param>
		/// <param name="intReceiveLength"></param>
		/// <returns></returns>
		public string SendCommand(string strCommand, int intReceiveLength)
		{
			// Routes one command to the active link. intReceiveLength is used only by the FTDI
			// path; the wireless path uses _delayTimer instead. Returns an empty string on an
			// exception or when the transport is null.
			try
			{
				if (_isWireless)
				{
						if (_wirelessUtility != null)
							return _wirelessUtility.SendCommand(strCommand, _delayTimer);
				}
				else
				{
						if (_ftdiDevice != null)
							return _ftdiDevice.SendReceiveCommand(strCommand, intReceiveLength);
				}
			}
			catch (Exception)
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// Connects the instrument.
		/// </summary>
		/// <param name="strProSimInfo">ProSim Device Information</param>
		/// <returns>Boolean value</returns>
		public bool Connect(ref String strProSimInfo, bool boolProSim8Only)
		{
			// FTDI is tried first; wireless is tried only when FTDI gives no connection.
			bool boolValue = false;
			boolValue = ConnectFTDI(ref strProSimInfo, boolProSim8Only);

			if (boolValue)
			{
				return boolValue;
			}

			else if (_wirelessUtility != null && _wirelessUtility.ConnectWireless())
			{

				// Probes the wireless port with an IDENT query and the expected reply; the numeric
				// arguments are passed to the utility as they are.
				if (_wirelessUtility.ScanPort("IDENT", "PROSIM8", 108, 56, 72, 78, 49))
				{
					// From here on every send goes over wireless. The pending IDENT reply is
					// flushed so it is not read as the answer to a later command.
					_isWireless = boolValue = true;
					_wirelessUtility.ReceiveFlushData(300, "IDENT");
				}
			}

			return boolValue;
		}

		public bool IsWireless
		{
			get { return _isWireless; }
		}

		/// <summary>
		/// Run through FTDI Device
		/// </summary>
		/// <param name="strProSimInfo">ProSim8 | Serial Number</param>
		/// <param name="boolProSim8Only">bool value</param>
		/// <returns></returns>
		private bool ConnectFTDI(ref String strProSimInfo, bool boolProSim8Only)
		{
			// strProSimInfo either holds "serial|OpenBySerialNumber|PairCommand" from an earlier
			// successful connect, or is empty to force a scan. A null string, or a ProSim8-only
			// string with fewer than three fields, throws here and the catch makes the method
			// return false.
			try
			{
				String[] strStringArray;
				String strSerialNumber = string.Empty;

				//Enable all the flags
				_boolAbort = false;
				// Clears abort and timeout so a run aborted earlier does not end the next RunTest
				// at once.
				_boolTimeOut = false;

				if (_ftdiDevice != null)
				{
					if (strProSimInfo.Length > 0)
					{
						// With boolProSim8Only, a quick reconnect is tried only when the third
						// field is "8". Hidden mode uses Connect and otherwise TryToConnect;
						// without the ProSim8 restriction TryToConnect is always used.
						if (boolProSim8Only)
						{
							//Try to connect the previous serial number instrument
							if (strProSimInfo.Split('|')[2] == "8")
							{
								if (_boolHiddenMode)
								{
									if (_ftdiDevice.Connect(strProSimInfo))
									{
										return true;
									}
								}
								else
								{
									if (_ftdiDevice.TryToConnect(strProSimInfo))
									{
										return true;
									}
								}
							}

						}
						else
						{
							if (_ftdiDevice.TryToConnect(strProSimInfo))
							{
								return true;
							}
						}
					}

					//Send a Command if the Instrument is in PC Mode to enable local mode
					if (_ftdiDevice != null && strProSimInfo.Length > 0)
					{
						// The stored device could not be reconnected, so it is put back into local
						// mode and RunTest is told that the instrument changed.
						_boolInstrumentChange = true;
						_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_LOCAL + Environment.NewLine, (ProSimCommands.COM_TX_LOCAL + Environment.NewLine).Length);
					}

					//Force to give some time for Application to update
					System.Windows.Forms.Application.DoEvents();

					//Look for ProSim Device
					strStringArray = _ftdiDevice.ScanForProSim(boolProSim8Only);

					// GetUpperBound is 0 for exactly one device found, above 0 for several, and -1
					// for an empty array, which returns false.
					if (strStringArray.GetUpperBound(0) == 0)
					{
						strSerialNumber = strStringArray[0];
					}
					else if (strStringArray.GetUpperBound(0) > 0)
					{
						//Show the form
						SelectProSim objSelectProSim = new SelectProSim();
						objSelectProSim.UpdateSerialNumbers(strStringArray);
						// Modal: the user picks one serial number or cancels.
						objSelectProSim.ShowDialog();
						//Set flag to true if the UI Opens
						_boolUIDisplay = true;
						// On cancel strSerialNumber stays empty, so the code below skips the
						// connect, unpairs remotes and returns false.
						if (objSelectProSim.IsConnect)
						{
							strSerialNumber = objSelectProSim.SelectedProSimSerialNumber;
						}
						objSelectProSim.Dispose();
						objSelectProSim = null;
					}
					else
					{
						return false;
					}

					//Connect to ProSim Device
					if (strSerialNumber.Length > 0)
					{
						// Only a non-empty serial number is connected to. When it is empty, the
						// device's UnPairZigBeeExcept is called with an empty string and the
						// method returns false.
						if (_ftdiDevice.Connect(strSerialNumber))
						{
							// Rebuilds the info string in the same three-field form the reconnect
							// path splits.
							strProSimInfo = strSerialNumber + "|" + _ftdiDevice.OpenBySerialNumber + "|" + _ftdiDevice.PairCommand;
							return true;
						}
						else
						{
							return false;
						}
					}

					//Check any other ProSim8 remote connected
					_ftdiDevice.UnPairZigBeeExcept(String.Empty);
				}
				else
				{
					return false;
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Gets the set of commands received from ProSim8 device
		/// </summary>
		/// <returns>String of commands</returns>
		public String ReceivedData
		{
			get
			{
				return _strRXData;
			}
		}

		/// <summary>
		/// Always returns false; callers read the results through EnableResults, ReceivedData,
		/// Value and CommError. Example of the assembled command: "X|LKSTAT" with boolAutoStart
		/// false becomes COM_TX_REMOTE|X|LKSTAT|COM_TX_LOCAL, and each part is then sent in order.
		/// Parts ending in "$" or starting with "#" are skipped. Call ResourceCommand first so
		/// _intTestID picks the right test branches.
		/// </summary>
		public bool RunTest(String strCommand, int intTimerInterVal, bool boolAutoStart)
		{
			// Pressure display for test 750, created on the first PRESSX reading and closed on
			// every exit.
			MeasurementPressure objMeasurementPressure = null;
			try
			{
				_boolEnableResults = false;
				_boolCommError = false;
				_strData = string.Empty;
				// Makes sure the stop parts of an auto sequence are sent only once per run, even
				// though abort is checked in two places.
				bool boolStopAutoSeq = false;

				string strOriginalReceive = string.Empty; //Store the current received data from the device

				if (strCommand != String.Empty)
				{
					char[] strSeparator = { Convert.ToChar("|") };

					// Only the first status part of the string gets the polling block; later
					// matching parts are just sent.
					bool boolFirstTimeStatusUpdate = true;

					//Check for Remote Mode
					if (!boolAutoStart)
					{
						strCommand = ProSimCommands.COM_TX_REMOTE + "|" + strCommand;
					}

					//Handle the instrument change.
					if (_boolInstrumentChange)
					{
						_boolInstrumentChange = false;
						// Guards against adding the remote command twice when boolAutoStart was
						// false.
						if (!strCommand.StartsWith(ProSimCommands.COM_TX_REMOTE))
						{
							//Move the ProSim8 instrument to remote mode							
							strCommand = ProSimCommands.COM_TX_REMOTE + "|" + strCommand;
						}
					}

					//Move the ProSim8 instrument to Local mode
					strCommand = strCommand + "|" + ProSimCommands.COM_TX_LOCAL;

					//Check for AutoSeq AVPU
					if (_intTestID == 720)
					{
						// -1 means RunTest starts no threading timer for test 720 (its auto
						// sequence is timed by the dialog instead).
						intTimerInterVal = -1;
					}

					//Iterate for multiple commands
					for (int intCount = 0; intCount < strCommand.Split(strSeparator).Length; intCount++)
					{
						//Send individual command
						if (!strCommand.Split(strSeparator)[intCount].EndsWith("$") && !strCommand.Split(strSeparator)[intCount].StartsWith("#"))
						{

							// Pauses 50 ms before each part, to space out the commands sent to the
							// instrument.
							System.Threading.Thread.Sleep(50);

							//Handle the Abort during AVPU, PHASE, CPR
							if (_boolAbort)
							{
								// On abort, tests 720 and 730 send the third- and second-from-last
								// parts, and 740 only the second-from-last, to stop the sequence.
								// Then the final (local) part is sent and the loop ends. Example:
								// with parts [REMOTE, A, B, C, LOCAL], 720 sends B, then C, then
								// LOCAL. Test 750 leaves without sending anything.
								if ((_intTestID == 720) || //AVPU
									(_intTestID == 730))//PHASE
								{
									if (!boolStopAutoSeq)
									{
										boolStopAutoSeq = true;
 										if(_isWireless)
										{
											_wirelessUtility.SendCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 3)], _delayTimer);
											System.Threading.Thread.Sleep(100);
											_wirelessUtility.SendCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 2)], _delayTimer);
											System.Threading.Thread.Sleep(100);
										}
										else
										{
											_ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 3)], 1);
											System.Threading.Thread.Sleep(100);
											_ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 2)], 1);
											System.Threading.Thread.Sleep(100);
										}
									}
								}
								if (_intTestID == 740) //CPR
								{
									if (!boolStopAutoSeq)
									{
										boolStopAutoSeq = true;
										if(_isWireless)
										{
											_wirelessUtility.SendCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 2)], _delayTimer);
											System.Threading.Thread.Sleep(100);
										}
										else
										{
											_ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 2)], 1);
											System.Threading.Thread.Sleep(100);
										}
									}
								}
								if (_intTestID == 750) //NIBP
								{
									break;
								}
								if(_isWireless)
								{
									_wirelessUtility.SendCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 1)], _delayTimer);
									break;
								}
								else
								{
									_ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 1)], 1);
									break;
								}

							}

							// A part enters the status block when it contains "FALSE" after its
							// first character, or starts with the local command, LKSTAT, POPSTAT
							// or PRESSX, or is exactly "NIBPRUN=FALSE". It must also either be
							// exactly "LOCAL" or be followed by a part other than "PRESSX". That
							// second test reads the next part, so it is evaluated only when the
							// part is not exactly "LOCAL".
							if ((strCommand.Split(strSeparator)[intCount].IndexOf("FALSE") > 0 ||
								strCommand.Split(strSeparator)[intCount].StartsWith(ProSimCommands.COM_TX_LOCAL) ||
								strCommand.Split(strSeparator)[intCount].StartsWith("LKSTAT") ||
								strCommand.Split(strSeparator)[intCount].StartsWith("POPSTAT") ||
 								strCommand.Split(strSeparator)[intCount].StartsWith("PRESSX") ||
								"NIBPRUN=FALSE" == strCommand.Split(strSeparator)[intCount]) &&
								("LOCAL" == strCommand.Split(strSeparator)[intCount] || "PRESSX" != strCommand.Split(strSeparator)[intCount + 1]))
							{
								if (boolFirstTimeStatusUpdate)
								{
									// Invoked without a null check, so a subscriber must be
									// attached before RunTest reaches a status part.
									EnableInfoText(this, EventArgs.Empty);
									// An interval of 0 skips polling entirely; the part is simply
									// sent below.
									if (intTimerInterVal != 0)
									{
										_boolEnableResults = true;

										// In auto sequence DisplayTimer blocks until its dialog
										// closes. Setting _boolTimeOut afterwards makes the
										// do-while run just one pass. Tests 720, 730 and 750 also
										// skip the following part by advancing intCount.
										if (_boolAutoSeq)
										{
											if (_intTestID != 720) //AVPU
											{
												DisplayTimer(intTimerInterVal);
												if ((_intTestID == 730) || (_intTestID == 750))
												{
													intCount = intCount + 1;
												}
												_boolTimeOut = true;
											}
											else
											{
												DisplayTimer(-1);
												intCount = intCount + 1;
												_boolTimeOut = true;
											}
										}
										// The interval is in seconds; for example 30 starts a
										// 30000 ms one-shot timer. Without a started timer the
										// loop ends only when another path sets _boolTimeOut, or
										// after one pass if it is already true.
										if (intTimerInterVal != -1)
										{
											if (!_boolAutoSeq)
											{
												StartTimer((intTimerInterVal) * 1000);
											}
										}
										//To get the data from the Instrument

										//Start receiving the data for every second
										do
										{
											// Keeps the UI responsive, and lets dialog events and
											// Abort calls run between polls.
											System.Windows.Forms.Application.DoEvents();

											//Handle the Abort during AVPU, PHASE, CPR
											if (_boolAbort)
											{
												// Same stop sequence as the abort check before
												// sending. Test 750 also sends NIBPRUN=TRUE, and
												// then the final part is sent. The break leaves only
												// the do-while; the for loop's own abort check then
												// ends the run on its next part.
												if ((_intTestID == 720) || //AVPU
													(_intTestID == 730))//PHASE
												{
													if (!boolStopAutoSeq)
													{
														boolStopAutoSeq = true;

														if(_isWireless)
														{
														_wirelessUtility.SendCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 3)], _delayTimer);
														}
														else
														{
														_ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 3)], 1);
														}
														System.Threading.Thread.Sleep(100);
														if(_isWireless)
														{
														_wirelessUtility.SendCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 2)], _delayTimer);
														}
														else
														{
														_ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 2)], 1);
														}
														System.Threading.Thread.Sleep(100);
													}
												}
												if (_intTestID == 740) //CPR
												{
													if (!boolStopAutoSeq)
													{
														boolStopAutoSeq = true;
														if(_isWireless)
														{
														_wirelessUtility.SendCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 2)], _delayTimer);
														}
														else
														{
														_ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 2)], 1);
														}
														System.Threading.Thread.Sleep(100);
													}
												}
												try
 													{
 														if (_intTestID == 750) //NIBP
  													{
  														//Run NIBP again to stop NIBPRUN.
  														if(_isWireless)
														{
														_wirelessUtility.SendCommand("NIBPRUN=TRUE", _delayTimer);
														}
														else
														{
														_ftdiDevice.SendReceiveCommand("NIBPRUN=TRUE", "NIBPRUN=TRUE".Length);
														}
													}
  												}
 													catch(Exception)
 													{											
 													}
 
												if(_isWireless)
												{
												_wirelessUtility.SendCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 1)], _delayTimer);
												break;
												}
												else
												{
												_ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[(strCommand.Split(strSeparator).Length - 1)], 1);
												break;
												}
											}

											//For LKSTAT, POPSTAT, PRESSX - Keep sending status request cmds.
											if (strCommand.Split(strSeparator)[intCount].StartsWith("LKSTAT") || strCommand.Split(strSeparator)[intCount].StartsWith("POPSTAT") || strCommand.Split(strSeparator)[intCount].StartsWith("PRESSX"))
											{
												// Status parts are re-sent on every pass, with a 100
												// ms pause after each reply.
												if(_isWireless)
												{
												_strRXData = _wirelessUtility.SendCommand(strCommand.Split(strSeparator)[intCount], _delayTimer);
												}
												else
												{
												_strRXData = _ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[intCount], 1);
												}

												System.Threading.Thread.Sleep(100);

												// A "DONE" reply, or any PRESSX reply, counts as
												// success. Example: "DONE:a,b,c,d" plus CR LF loses
												// "DONE:", splits into four fields and keeps "d";
												// POPSTAT keeps the first field instead. A reply
												// with one or two comma fields is kept whole.
												if (_strRXData.StartsWith("DONE") || strCommand.Split(strSeparator)[intCount].StartsWith(ProSimCommands.COM_TX_PRESSX))
												{
													_strRXData = _strRXData.Replace("DONE:", string.Empty);
													//If communication is success
													_boolEnableResults = true;
													if (strCommand.Split(strSeparator)[intCount].StartsWith("POPSTAT"))
													{
														_strRXData = _strRXData.Split(',')[0];
													}
													else if (_strRXData.Split(',').Length > 2)
													{
														_strRXData = _strRXData.Split(',')[3];
													}

													// The instrument ends its reply with CR LF (Environment.NewLine is LF alone under Mono).
													_strRXData = _strRXData.Replace("\r\n", String.Empty);

													// The first reading opens a non-modal pressure form.
													// Later readings update it, and closing it sets
													// abort so the next pass stops the test.
													if (_intTestID == 750) //NIBP
													{
														if (objMeasurementPressure == null)
														{
															objMeasurementPressure = new MeasurementPressure();
															objMeasurementPressure.PressureUnit = this.PressureUnitSelected;
															objMeasurementPressure.IsDisplayClosed = false;
															objMeasurementPressure.PressureValue = _strRXData;
															objMeasurementPressure.Show();
														}
														if (!objMeasurementPressure.IsDisplayClosed)
														{
															objMeasurementPressure.PressureValue = _strRXData;
															objMeasurementPressure.UpdatePressureValue();
														}
														else
														{
															_boolAbort = true;
														}
													}

													//Continue Receiving the Status
													if (strCommand.Split(strSeparator)[intCount].StartsWith(ProSimCommands.COM_TX_PRESSX))
													{
														// In a do-while, continue jumps to the loop
														// condition, so PRESSX keeps polling until timeout;
														// the other status commands stop after their first
														// DONE.
														continue;
													}
													break;
												}
												// An "ON" reply with exactly two fields in auto
												// sequence shows the timer dialog and ends polling.
												// Any reply that is neither DONE nor ON clears the
												// result and the results flag.
												if (_strRXData.StartsWith("ON"))
												{
													//LD Check AutoSequence
													if (_boolAutoSeq)
													{
														if (_strRXData.Split(',').Length == 2)
														{
															DisplayTimer(-1);
															intCount = intCount + 1;
															_boolTimeOut = true;
														}
													}
												}
												else
												{
													_strRXData = String.Empty;
													_boolEnableResults = false;
												}
											}
										} while (!_boolTimeOut);
										boolFirstTimeStatusUpdate = false;
										// Drops any timer still pending so it cannot set
										// _boolTimeOut during a later part.
										StopTimer();
									}
								}
							}

							// After an abort nothing more is sent here; only the abort branches
							// send anything.
							if ((strCommand.Split(strSeparator)[intCount] != String.Empty) && !_boolAbort)
							{
								//Send the command now
								strOriginalReceive = String.Empty;
								bool boolValue = true;
								// In auto sequence the local command parts are not sent, so the
								// instrument stays in remote mode while the sequence runs.
								if ((strCommand.Split(strSeparator)[intCount].StartsWith(ProSimCommands.COM_TX_LOCAL)) && _boolAutoSeq)
								{
									//Do not execute the OutputOFF, when the Auto Sequence is Running
									boolValue = false;
								}
								if (boolValue)
								{
									if (_isWireless)
									{
										// Wireless replies get a newline appended, so they always
										// pass the newline check below.
										strOriginalReceive = _wirelessUtility.SendCommand(strCommand.Split(strSeparator)[intCount], _delayTimer + 50) + Environment.NewLine; //Extend the RTO Timer by 50 milliseconds
									}
									else
									{
										// Before selecting an R-curve, the number of available
										// curves is queried. If the requested index is not below
										// it, "!99" is faked so the command is not sent and the
										// R-curve error is shown. Example: "SPO2UTYPE=5" with
										// reply "5" gives 5 >= 5, so "!99". A non-numeric value
										// throws and ends the run through the catch.
										if (strCommand.Split(strSeparator)[intCount].Contains("SPO2UTYPE"))
										{
											strOriginalReceive = _ftdiDevice.SendReceiveCommand("QURCURVES", 1);
											if (int.Parse(strCommand.Split(strSeparator)[intCount].Split('=')[1]) >= int.Parse(strOriginalReceive))
											{
												strOriginalReceive = "!99\r\n";
											}
										}
										if (strOriginalReceive != "!99\r\n")
										{
											strOriginalReceive = _ftdiDevice.SendReceiveCommand(strCommand.Split(strSeparator)[intCount], 1);
										}
									}
								}
								// A reply without a line ending means communication failed. Local,
								// STVENT and "TRUE" parts are exempt. The user is told, Error may
								// be raised, CommError is set, the device is put back into local
								// mode and the run stops.
								if (!strOriginalReceive.EndsWith(Environment.NewLine) && !(strCommand.Split(strSeparator)[intCount].StartsWith(ProSimCommands.COM_TX_LOCAL) ||  strCommand.Split(strSeparator)[intCount].StartsWith(ProSimCommands.COM_TX_STVENT) || strCommand.Split(strSeparator)[intCount].Contains("TRUE")))
								{
									//Communication Error
									System.Windows.Forms.MessageBox.Show(GBFunctions.Translate("21060::Communication error : Either Device disconnected or switched off", null), GBFunctions.Translate("20752::Ansur ProSim Plug-In Response", null), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
									if (_boolError)
									{
										Error(this, EventArgs.Empty);
									}
									_boolCommError = true;
									if (_isWireless)
									{
										_wirelessUtility.WriteLog("  prosim data :: " + strOriginalReceive.Replace("\r\n", "|") + " , " + strCommand.Split(strSeparator)[intCount].ToString());
										_wirelessUtility.SendCommand(ProSimCommands.COM_TX_LOCAL, _delayTimer);
									}
									else
									{
									_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_LOCAL, ProSimCommands.COM_TX_LOCAL.Length);
									}
									break;
								}
								else if (!strCommand.Split(strSeparator)[intCount].StartsWith(ProSimCommands.COM_TX_LOCAL))
								{
 									// A reply starting with "!" is an instrument error code. The
 									// two characters after "!" pick the message: 04, 21, 27, 99 or
 									// a generic wrong-command text. Every code sets CommError,
 									// puts the device into local mode and ends the run.
 									if (strOriginalReceive.StartsWith("!"))
 									{
 										switch (strOriginalReceive.Substring(1,2))
 										{
 											case "04" :	System.Windows.Forms.MessageBox.Show(GBFunctions.Translate("21061::Communication error : Buffer overflow in the instrument", null), GBFunctions.Translate("20752::Ansur ProSim Plug-In Response", null), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
 															_boolCommError = true;
 															if (_boolError)
															{
																Error(this, EventArgs.Empty);
															}
 															break;
 											case "21" :	System.Windows.Forms.MessageBox.Show(GBFunctions.Translate("21062::Communication error : Memory error in the instrument", null), GBFunctions.Translate("20752::Ansur ProSim Plug-In Response", null), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
 															_boolCommError = true;
 															if (_boolError)
															{
																Error(this, EventArgs.Empty);
															}
 															break;
 											case "27" :	System.Windows.Forms.MessageBox.Show(GBFunctions.Translate("21063::Communication error : SpO2 is not installed in the instrument", null), GBFunctions.Translate("20752::Ansur ProSim Plug-In Response", null), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
 															_boolCommError = true;
 															if (_boolError)
															{
																Error(this, EventArgs.Empty);
															}
 															break;
 											case "99":  System.Windows.Forms.MessageBox.Show(GBFunctions.Translate("21077::Communication error : Selected R-Curve not available in ProSim 8", null), GBFunctions.Translate("20752::Ansur ProSim Plug-In Response", null), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
															_boolCommError = true;
															if (_boolError)
															{
																Error(this, EventArgs.Empty);
															}
															break;
 											default   : System.Windows.Forms.MessageBox.Show(GBFunctions.Translate("21064::Communication error : Wrong command sent to the instrument", null), GBFunctions.Translate("20752::Ansur ProSim Plug-In Response", null), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
 															_boolCommError = true;
 															if (_boolError)
															{
																Error(this, EventArgs.Empty);
															}
 															break;
 										}
 										if(_isWireless)
 										{
 										_wirelessUtility.SendCommand(ProSimCommands.COM_TX_LOCAL, _delayTimer);
 										}
 										else
 										{
 										_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_LOCAL, ProSimCommands.COM_TX_LOCAL.Length);
 										}
 										break;
 									}
									// Normal replies are only traced, not stored.
									System.Diagnostics.Trace.WriteLine(strOriginalReceive);
								}
							}
						}
					}
				}
				if(null != objMeasurementPressure)
				{
					objMeasurementPressure.Close();
				}
			}
			catch (Exception exp)
			{
				// Any exception ends the run silently, and the method returns false as on every
				// other path.
				string execpMsg = exp.Message;
			}
			finally
			{
				// Runs on every exit path, including after exceptions the catch above swallows.
				if (null != objMeasurementPressure)
				{
					objMeasurementPressure.Close();
				}
			}

			return false;
		}

		/// <summary>
		/// Starts the timer with the given time interval
		/// </summary>
		/// <param name="dueTime">Intergal Value</param>
		void StartTimer(int dueTime)
		{
			// Each call creates a new timer. A period of -1 makes it fire once after dueTime
			// milliseconds.
			try
			{
				_boolTimeOut = false;
				_trtimer = new System.Threading.Timer(new System.Threading.TimerCallback(Timer_Elapsed));
				//Period is infinite, so that the time out will happen only once.
				_trtimer.Change(dueTime, -1);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Stops the worker timer.
		/// </summary>
		void StopTimer()
		{
			try
			{
				if (_trtimer != null)
				{
					_trtimer.Dispose();
					_trtimer = null;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Thread Handler - Turns in the Time Out Flag to true
		/// </summary>
		/// <param name="sender">Object</param>
		private void Timer_Elapsed(Object sender)
		{
			// Runs on a thread-pool thread. It sets the flag polled by RunTest's loop and disposes
			// its own timer.
			try
			{
				_boolTimeOut = true;
				StopTimer();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Setting abort and timeout ends any polling loop in progress. The FTDI device is disposed
		/// and nulled, so FTDI-path calls do nothing afterwards until a new ProSimVti is built; the
		/// wireless link is left as it is.
		/// </summary>
		public void DisConnect()
		{
			try
			{
				_boolAbort = true;
				_boolTimeOut = true;
				_boolAutoSeq = false;

				if (_ftdiDevice != null)
				{
					_ftdiDevice.DisConnect();
					_ftdiDevice.Dispose();
					_ftdiDevice = null;
				}

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Stores the test ID for later RunTest and DisplayTimer calls even when the lookup fails,
		/// in which case an empty string is returned.
		/// </summary>
		public string ResourceCommand(int intTestID, string strData)
		{
			string strReturnValue = string.Empty;
			_intTestID = intTestID;
			try
			{
				strReturnValue = GBFunctions.ResourceCommand(intTestID, strData);
			}
			catch (Exception)
			{
			}
			return strReturnValue;
		}

		public bool IsUIDisplay
		{
			get
			{
				try
				{
					return _boolUIDisplay;
				}
				catch (Exception)
				{
				}
				return false;
			}
		}

		/// <summary>
		/// Releases the FTDI device and timer once. The wireless utility is not released here.
		/// </summary>
		private void Dispose(bool boolDisposing)
		{
			if (!_boolDispose)
			{
				if (boolDisposing)
				{
					if (_ftdiDevice != null)
					{
						_ftdiDevice.Dispose();
						_ftdiDevice = null;
					}
					StopTimer();
				}
			}
			_boolDispose = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Puts the instrument into local mode over whichever link is active.
		/// </summary>
		public void PutInLocal()
		{
			if (_isWireless)
			{
				if (_wirelessUtility != null)
				{
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_LOCAL, _delayTimer);
				}
			}
			else
			{
				if (_ftdiDevice != null)
				{
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_LOCAL, ProSimCommands.COM_TX_LOCAL.Length);
				}
			}
		}
		#endregion //Constructor & Methods

		#region Timer UI

		/// <summary>
		/// Displays the Timer UI and sends the Measurement Descriptions
		/// </summary>
		/// <param name="intTimerInterVal"></param>
		public void DisplayTimer(int intTimerInterVal)
		{
			// Shows a blocking dialog: the pressure form for test 750, otherwise the timer
			// animation. The animation is still started for 750, so its SendCommand events keep
			// updating the static pressure form. Handlers are attached to a fresh or reused
			// TimerAnimation, which is disposed and nulled after the dialog closes.
			try
			{
				if (!_boolTimerAnimation)
				{
					if (_taInfo == null)
					{
						_taInfo = new TimerAnimation();
					}
					_taInfo.TestID = _intTestID;
					_taInfo.DisplayPanels(_strMeasurements);
					_taInfo.ValueUpdated += new EventHandler<EventArguments>(TimerAnimation_ValueUpdated);
					if (_intTestID == 720 || _intTestID == 750 || _intTestID == 730)
					{
						_taInfo.SendCommand += new EventHandler(taInfo_SendCommand);
					}
					_taInfo.TestName(_strTestName);
					_taInfo.Interval = intTimerInterVal;
					_taInfo.StartTimer();
					// For NPB, Launch the new form now BCOZ its a non-modal form
					if (_intTestID == 750)
					{
						_objMeasurementPressure = new MeasurementPressure();
						_objMeasurementPressure.PressureUnit = this.PressureUnitSelected;
						_objMeasurementPressure.ShowDialog();
						_objMeasurementPressure.PressureUnit = this.PressureUnitSelected;
					}
					else
					{
						_taInfo.ShowDialog();
					}

					_taInfo.Dispose();
					_taInfo = null;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Stores the dialog's value and marks new data; callers reset IsDataUpdated after reading
		/// Value.
		/// </summary>
		private void TimerAnimation_ValueUpdated(object sender, EventArguments eValue)
		{
			_strData = eValue.Value;
			_boolDataUpdate = true;
		}

		public string Value
		{
			get
			{
				return _strData;
			}
		}

		public bool IsDataUpdated
		{
			get
			{
				return _boolDataUpdate;
			}
			set
			{
				_boolDataUpdate = value;
			}
		}

		public bool IsAutoSequence
		{
			get
			{
				return _boolAutoSeq;
			}
			set
			{
				_boolAutoSeq = value;
			}
		}

		public string MeasurementNames
		{
			get
			{
				return _strMeasurements;
			}
			set
			{
				_strMeasurements = value;
			}
		}

		public string TestName
		{
			get
			{
				return _strTestName;
			}
			set
			{
				_strTestName = value;
			}
		}

		public bool CommError
		{
			get
			{
				return _boolCommError;
			}
			set
			{
				_boolCommError = value;
			}
		}

		#endregion //Timer UI



		#region Auto Sequence

		/// <summary>
		/// Sends the auto-sequence next-step command; nothing happens when the active transport is
		/// null.
		/// </summary>
		public void MoveNextStep()
		{
			if (_isWireless)
			{
				if (_wirelessUtility != null)
				{
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTONEXT, _delayTimer);
				}
			}
			else
			{
				if (_ftdiDevice != null)
				{
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTONEXT, ProSimCommands.COM_TX_AUTOPREV.Length);
				}
			}
		}

		public void MovePreviousStep()
		{
			if (_isWireless)
			{
				if (_wirelessUtility != null)
				{
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTOPREV, _delayTimer);
				}
			}
			else
			{
				if (_ftdiDevice != null)
				{
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTOPREV, ProSimCommands.COM_TX_AUTOPREV.Length);
				}
			}
		}

		public void PauseStep()
		{
			if (_isWireless)
			{
				if (_wirelessUtility != null)
				{
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTOPAUSE, _delayTimer);
				}
			}
			else
			{
				if (_ftdiDevice != null)
				{
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTOPAUSE, ProSimCommands.COM_TX_AUTOPAUSE.Length);
				}
			}
		}

		public void ContinueStep()
		{
			if (_isWireless)
			{
				if (_wirelessUtility != null)
				{
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTOCONT, _delayTimer);
				}
			}
			else
			{
				if (_ftdiDevice != null)
				{
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTOCONT, ProSimCommands.COM_TX_AUTOCONT.Length);
				}
			}
		}

		/// <summary>
		/// Stops the sequence, waits 500 ms, then returns the instrument to local mode and resets
		/// the step to 1. The step is reset only when the active transport exists.
		/// </summary>
		public void StopStep()
		{
			if (_isWireless)
			{
				if (_wirelessUtility != null)
				{
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTOSTOP, _delayTimer);
					System.Threading.Thread.Sleep(500);
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_LOCAL, _delayTimer);
					_intStepNumber = 1;
				}
			}
			else
			{
				if (_ftdiDevice != null)
				{
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTOSTOP, ProSimCommands.COM_TX_AUTOSTOP.Length);
					System.Threading.Thread.Sleep(500);
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_LOCAL, ProSimCommands.COM_TX_LOCAL.Length);
					_intStepNumber = 1;
				}
			}
		}

		/// <summary>
		/// boolList asks for the list of sequences; otherwise strValue is appended to the
		/// get-sequence command. Returns the raw reply, or an empty string when no transport
		/// exists.
		/// </summary>
		public string GetAutoSequence(bool boolList, string strValue)
		{
			if (_isWireless)
			{
				if (_wirelessUtility != null)
				{
					if (boolList)
					{
						return _wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTOLIST, _delayTimer);
					}
					else
					{
						return _wirelessUtility.SendCommand(ProSimCommands.COM_TX_GETAUTOSEQ + strValue, _delayTimer);
					}
				}
			}
			else
			{
				if (_ftdiDevice != null)
				{
					if (boolList)
					{
						return _ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTOLIST, ProSimCommands.COM_TX_AUTOLIST.Length);
					}
					else
					{
						return _ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_GETAUTOSEQ + strValue, (ProSimCommands.COM_TX_GETAUTOSEQ + strValue).Length);
					}
				}
			}
			return String.Empty;
		}

		/// <summary>
		/// Puts the instrument into remote mode, waits 300 ms, then starts the sequence named by
		/// strValue. The wireless path also enables process kill on the utility. Always returns an
		/// empty string.
		/// </summary>
		public string RunAutoSequence(string strValue)
		{
			if (_isWireless)
			{
				if (_wirelessUtility != null)
				{
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_REMOTE, _delayTimer);
					System.Threading.Thread.Sleep(300);
					_wirelessUtility.EnableProcessKill = true;
					_wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTOSTART + strValue, _delayTimer);
				}
			}
			else
			{
				if (_ftdiDevice != null)
				{
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_REMOTE, ProSimCommands.COM_TX_REMOTE.Length);
					//Added delay as remote command sends proprietary command and at the same time local command is simultaneously send to the device.
					System.Threading.Thread.Sleep(300);
					_ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTOSTART + strValue, (ProSimCommands.COM_TX_AUTOSTOP + strValue).Length);
				}
			}
			return String.Empty;
		}

		/// <summary>
		/// boolStopSeq becomes false when the status reply contains "RUNNING" and true otherwise.
		/// Example: "A,RUNNING,42" sets false and returns 42. An empty reply leaves boolStopSeq
		/// unchanged and returns 0. A non-numeric third field throws to the caller.
		/// </summary>
		public int AutoSeqTimerValue(ref bool boolStopSeq)
		{
			String strResponse = String.Empty;
			if (_isWireless)
			{
				strResponse = _wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTOSTAT, _delayTimer);
				
			}
			else
			{
				if (_ftdiDevice != null)
				{
					strResponse = _ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTOSTAT, ProSimCommands.COM_TX_AUTOSTAT.Length);
				}
			}
			if (!string.IsNullOrEmpty(strResponse))
			{
				if (strResponse.Contains("RUNNING"))
				{
					boolStopSeq = false;
				}
				else
				{
					boolStopSeq = true;
				}

				if (strResponse.Split(',').Length > 2)
				{
					return Convert.ToInt32(strResponse.Split(',')[2]);
				}
			}
			return 0;
		}

		public string AutoSeqData
		{
			get
			{
				string strResult = string.Empty;
				string strValue = string.Empty;
				try
				{
					if (_isWireless)
					{
						strValue = _wirelessUtility.SendCommand(ProSimCommands.COM_TX_AUTOSTAT, _delayTimer);
					}
					else
					{
						if (_ftdiDevice != null)
						{
							strValue = _ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_AUTOSTAT, ProSimCommands.COM_TX_AUTOSTAT.Length);
						}
					}
					if (!string.IsNullOrEmpty(strValue))
					{
						// CRLF is reduced to CR, and the last line that is an error or says
						// RUNNING or STOPPED is returned; a reply without one gives an empty string.
						strValue = strValue.Replace("\r\n", "\r");
						// Example: "STOPPED" plus CR LF becomes "STOPPED\r", which splits into two
						// pieces and returns "STOPPED". When several lines match, the last one
						// wins.
						if (strValue.Split('\r').Length > 1)
						{
							for (int intCount = 0; intCount < strValue.Split('\r').Length; intCount++)
							{
								if (strValue.Split('\r')[intCount].StartsWith("!") || strValue.Split('\r')[intCount].Contains("RUNNING") || strValue.Split('\r')[intCount].Contains("STOPPED"))
								{
									strResult = strValue.Split('\r')[intCount];
								}
							}
						}
					}
				}
				catch (Exception exp)
				{
					// A wireless communication error switches later calls to the FTDI path before
					// the exception goes to the caller.
					if ((exp.Source == "Ansur-Wifi-Utility") && (exp.Message == "Communication error"))
					{
						_isWireless = false;
					}
					throw exp;
				}
				return strResult;
			}
		}
		#endregion //Auto Sequence
		#region Step Control

		/// <summary>
		/// Opens the step dialog modally. Its next and previous buttons drive the handlers below
		/// while the dialog stays open.
		/// </summary>
		public void DisplayStepScreen()
		{
			_scStep = new StepControl();
			_scStep.MoveNext += new EventHandler(scStep_MoveNext);
			_scStep.MovePrevious += new EventHandler(scStep_MovePrevious);
			_scStep.Visible = true;
			_scStep.EnableControls(_strValues);
			_scStep.Visible = false;
			_scStep.NoOfSteps = _intNoOfSteps;
			_scStep.StepNumber = _intStepNumber;
			_scStep.ShowDialog();
		}

		/// <summary>
		/// Steps back, saves the dialog's data, and raises Previous so a subscriber can set
		/// MeasurementDescriptions. The controls are then rebuilt from those descriptions, which
		/// are cleared for the next step.
		/// </summary>
		private void scStep_MovePrevious(object sender, EventArgs e)
		{
			_intStepNumber = _intStepNumber - 1;
			_strAllMeasurementData = _scStep.GetData();
			_scStep.NoOfSteps = _intNoOfSteps;
			_scStep.StepNumber = _intStepNumber;
			Previous(this, e);
			_scStep.EnableControls(_strValues);
			_strValues = String.Empty;
		}

		/// <summary>
		/// Unlike the previous-step handler, Next is raised before the step count and number are
		/// pushed to the dialog.
		/// </summary>
		private void scStep_MoveNext(object sender, EventArgs e)
		{
			_intStepNumber = _intStepNumber + 1;
			_strAllMeasurementData = _scStep.GetData();
			Next(this, e);
			_scStep.NoOfSteps = _intNoOfSteps;
			_scStep.StepNumber = _intStepNumber;
			_scStep.EnableControls(_strValues);
			_strValues = String.Empty;
		}

		#endregion //Step Control

		#region Step Control getter and setters

		/// <summary>
		/// Gets the current step number
		/// </summary>
		public int StepNumber
		{
			get
			{
				return _intStepNumber;
			}
		}

		/// <summary>
		/// Sets/gets the Measurement Descriptions
		/// </summary>
		public string MeasurementDescriptions
		{
			get
			{
				return _strValues;
			}
			set
			{
				_strValues = value;
			}
		}

		/// <summary>
		/// Gets/sets the measurement data for the step
		/// </summary>
		public string MeasurementData
		{
			get
			{
				return _strAllMeasurementData;
			}
			set
			{
				_strAllMeasurementData = value;
			}
		}

		/// <summary>
		/// get/set the number of steps
		/// </summary>
		public int NoOfSteps
		{
			get
			{
				return _intNoOfSteps;
			}
			set
			{
				_intNoOfSteps = value;
			}
		}

		#endregion //Step Control getter and setters

		#region Extended Commands

		/// <summary>
		/// Denotes the Hidden Mode - While connecting the instrument, automatically connects if TRUE, else Shows Connection UI
		/// </summary>
		public bool HiddenMode
		{
			// Mirrored onto the FTDI device. ConnectFTDI also uses it to pick Connect over
			// TryToConnect, so set it before Connect.
			get
			{
				return _boolHiddenMode;
			}
			set
			{
				_boolHiddenMode = value;
				if (_ftdiDevice != null)
				{
					_ftdiDevice.HiddenMode = value;
				}
			}
		}

		/// <summary>
		/// Shows the Step Container UI
		/// </summary>
		/// <param name="strValue"></param>
		/// <param name="intCount"></param>
		/// <param name="strStepDescription"></param>
		/// <param name="strAutoSeqDescription"></param>
		public void DisplayStepContainer(string strValue, int intCount, string strStepDescription, string strAutoSeqDescription)
		{
			// Shows the step container modally and copies its measurement data after it closes;
			// the data is reset to empty first.
			StepContainer objStepContainer = new StepContainer();
			_strStepContainData = string.Empty;
			objStepContainer.AddStepData(strValue, intCount, strStepDescription, strAutoSeqDescription);
			objStepContainer.ShowDialog();
			_strStepContainData = objStepContainer.MeasurementData;
			objStepContainer.Close();
			objStepContainer = null;
		}

		/// <summary>
		/// Denotes the Timer Animation - Running status is not displayed
		/// </summary>
		public bool IsTimerAnimation
		{
			set
			{
				_boolTimerAnimation = value;
			}
		}

		public string StepContainerData
		{
			get
			{
				return _strStepContainData;
			}
		}

		/// <summary>
		/// Denotes that the script has found the error
		/// </summary>
		public bool IsError
		{
			get
			{
				return _boolError;
			}
			set
			{
				_boolError = value;
			}
		}

		/// <summary>
		/// Called by the timer animation for tests 720, 730 and 750 to poll status. When no
		/// transport is available, _strRXData keeps its previous value.
		/// </summary>
		void taInfo_SendCommand(object sender, EventArgs e)
		{
			switch (_intTestID)
			{
				case 720: //AVPU
					//LKSTAT Command
					if (_isWireless)
					{
						_strRXData = _wirelessUtility.SendCommand(ProSimCommands.COM_TX_LKSTAT, _delayTimer);
					}
					else if (_ftdiDevice != null)
					{
						_strRXData = _ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_LKSTAT, ProSimCommands.COM_TX_LKSTAT.Length);
					}
					// Example: "DONE,a,b,c" plus CR LF keeps "c". The dialog is told test data
					// arrived, and results are enabled.
					if (_strRXData.StartsWith("DONE") && _strRXData.Split(',').Length > 2)
					{
						// The leak rate, without the reply's line end.
						_strRXData = _strRXData.Split(',')[3].Replace("\r\n", String.Empty);
						if (_taInfo != null)
						{
							_taInfo.TestData = true;
						}
						_boolDataUpdate = true;
						_boolEnableResults = true;
					}
					break;
				// The raw PRESSX reply is passed to the static pressure form and always marked as
				// new data.
				case 750: //NIBP
						//PRESSX Command
						if(_isWireless)
						{
							_strRXData = _wirelessUtility.SendCommand(ProSimCommands.COM_TX_PRESSX, _delayTimer);
						}
						else if (_ftdiDevice != null)
						{
							_strRXData = _ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_PRESSX, ProSimCommands.COM_TX_PRESSX.Length);
						}
						if (_objMeasurementPressure != null)
						{
							_objMeasurementPressure.PressureValue = _strRXData;
							_objMeasurementPressure.UpdatePressureValue();
						}
						_boolDataUpdate = true;
					break;
				// Only a "DONE" reply is accepted; the first comma field is kept and marks new
				// data.
				case 730: //PHASE
					//POPSTAT
					if(_isWireless)
					{
						_strRXData = _wirelessUtility.SendCommand(ProSimCommands.COM_TX_POPSTAT, _delayTimer);
					}
					else if (_ftdiDevice != null)
					{
						_strRXData = _ftdiDevice.SendReceiveCommand(ProSimCommands.COM_TX_POPSTAT, ProSimCommands.COM_TX_POPSTAT.Length);
					}

					if (_strRXData.StartsWith("DONE"))
					{
						_boolDataUpdate = true;
						_strRXData = _strRXData.Split(',')[0];
						if (_taInfo != null)
						{
							_taInfo.TestData = true;
						}
					}
					break;
				default:
					break;
			}
		}
		#endregion //Extended Commands
		#region Windows Event Handler

		private LOGData _logData;

		#endregion //Windows Event Handler

		/// <summary>
		/// Delegates to the wireless utility; the FTDI path has no counterpart here.
		/// </summary>
		public void KillProcess()
		{
			if (_wirelessUtility != null)
			{
				_wirelessUtility.KillProcess();
			}
		}
	}
}
