/*
 * Startup for an e-mail viewer that gates launch on a licence mode and a code passed on the
 * command line, then shows a splash form followed by the main form. Main expects exactly two
 * arguments. When a "Product Id" app setting exists, the first argument is replaced by the result
 * of a token check. Every read through GetSettingValue first runs encryptConfigSection, which may
 * rewrite the executable's config file with appSettings protected, and then decryptConfigSection.
 * GetMessage localises the two alert texts and, as a side effect, sets
 * ClassResourceManager.setLanguage from the "Language" setting.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent;
using GalneVan.Tools;
using SysStartUpHelper;
using SYSLocalLibrary;

namespace EMLViewer
{
	/// <summary>
	/// Entry point holder; every member is static, and the config helpers are public so other code
	/// can read settings the same way.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			// Any argument count other than two makes Main return at once with no window and no
			// message.
			if (args != null && args.Length == 2)
			{
				// GetSettingValue is called twice here, so the encrypt and decrypt pass over
				// appSettings runs twice before the token is checked.
				if (!string.IsNullOrEmpty(Program.GetSettingValue("Product Id")))
				{
					// The first argument is overwritten in place with what the token check
					// returns, so later code sees the checked value rather than the raw token.
					args[0] = ValidateParameters.ValidateJwtToken(args[0], Program.GetSettingValue("Product Id"));
					// An empty result falls back to demo mode instead of failing, so a token that
					// yields nothing still lets the viewer start as a demo.
					if (args[0] == "")
					{
						args[0] = "DEMO";
					}
				}
				string text = args[0];
				string f_UniqueCode = args[1];
				// The single-instance check runs before any licence-mode test, so a second copy
				// shows the alert even when its arguments would be rejected.
				if (Program.CheckIfAppRunning())
				{
					SysUtil.ShowAlert("PrinoVex EML Viewer Pro+", Program.GetMessage("application is already running"), Choice.OK, IconType.Information);
				}
				else
				{
					// ToUpper makes the mode match case-insensitively: "demo", "Demo" and "DEMO"
					// all take this branch.
					if (text.ToUpper() == "DEMO")
					{
						// Common.IsDemoVersion is set before the code is checked, so it is already
						// true even when the code is rejected on the next line and Main returns.
						Common.IsDemoVersion = true;
						// Demo mode accepts only the codes "100" and "101"; any other code ends
						// startup silently with no alert.
						if (!(f_UniqueCode == "100") && !(f_UniqueCode == "101"))
						{
							return;
						}
					}
					else
					{
						// A mode that is neither DEMO nor FULL, after upper-casing, is the only
						// case here that shows the licence error alert before returning.
						if (!(text.ToUpper() == "FULL"))
						{
							SysUtil.ShowAlert("PrinoVex EML Viewer Pro+", Program.GetMessage("Error occurs while license validation"), Choice.OK, IconType.Error);
							return;
						}
						Common.IsDemoVersion = false;
						// In full mode, code "101" additionally sets
						// OutlookStyleUIView.PreActivatedbtn, while "100" leaves it untouched; any
						// other code returns silently.
						if (f_UniqueCode == "101")
						{
							OutlookStyleUIView.PreActivatedbtn = true;
						}
						else if (!(f_UniqueCode == "100"))
						{
							return;
						}
					}
					// Both visual-style calls must come before the first form is created;
					// SetCompatibleTextRenderingDefault throws if a window already exists.
					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);
					// Application.Run blocks until the splash form closes, so the main form only
					// starts afterwards, each with its own message loop.
					Application.Run(new EMLSplashScreen());
					// The main form receives the resolved mode string and the unique code, so it
					// sees "DEMO" when the token check returned an empty string.
					Application.Run(new EMLViewerPro(text, f_UniqueCode));
				}
			}
		}

		/// <summary>
		/// Reports whether another process with the same process name as this one is running.
		/// </summary>
		private static bool CheckIfAppRunning()
		{
			bool result = false;
			try
			{
				string processName = Process.GetCurrentProcess().ProcessName;
				// The returned array includes the current process, so one entry means only this
				// instance, and two or more means another copy exists.
				Process[] processesByName = Process.GetProcessesByName(processName);
				processesByName[0].StartInfo.UseShellExecute = false;
				processesByName[0].StartInfo.RedirectStandardError = true;
				processesByName[0].StartInfo.RedirectStandardError = true;
				processesByName[0].StartInfo.Verb = "runas";
				// Example: with two copies open, processesByName.Length is 2, so result becomes
				// true and Main shows the already-running alert.
				if (processesByName.Length > 1)
				{
					result = true;
				}
			}
			catch (Exception)
			{
			}
			// Any exception while listing processes leaves result false, so startup carries on as
			// if no other copy were running.
			return result;
		}

		/// <summary>
		/// Maps one of two fixed English message keys to text in the configured language, matching
		/// the "Language" setting against exact, case-sensitive names.
		/// </summary>
		private static string GetMessage(string Message)
		{
			// This default is returned only if reading the setting throws; otherwise language is
			// replaced by the setting value, which may be null.
			string language = "en-US";
			try
			{
				language = ConfigurationManager.AppSettings.Get("Language");
				{
					// An unknown or missing setting, including a different casing such as
					// "English", falls through the whole chain to the English branch.
					if (!(language == "english"))
					{
						if (!(language == "hungarian"))
						{
							if (!(language == "norwegian"))
							{
								if (!(language == "danish"))
								{
									if (!(language == "polish"))
									{
										if (!(language == "portuguese"))
										{
											if (!(language == "french"))
											{
												if (!(language == "italian"))
												{
													if (!(language == "japanese"))
													{
														if (!(language == "russian"))
														{
															if (!(language == "Czech"))
															{
																if (!(language == "German"))
																{
																	if (!(language == "Spanish"))
																	{
																		if (!(language == "Turkish"))
																		{
																			if (!(language == "Nederlands"))
																			{
																				if (!(language == "chinese"))
																				{
																					if (!(language == "Deutsch"))
																					{
																						if (!(language == "Italiano"))
																						{
																							if (!(language == "Indonesia"))
																							{
																								if (!(language == "dansk"))
																								{
																									if (!(language == "svenska"))
																									{
																										if (!(language == "Vietnamese"))
																										{
																											if (!(language == "Thai"))
																											{
																												// Every branch sets ClassResourceManager.setLanguage
																												// before checking the key, so even an unknown key
																												// changes the shared language setting.
																												ClassResourceManager.setLanguage = "en-US";
																												if (Message == "application is already running")
																												{
																													return "Another instance of the application is already running.";
																												}
																												if (Message == "Error occurs while license validation")
																												{
																													return "Error occurs while license validation.";
																												}
																											}
																											else
																											{
																												ClassResourceManager.setLanguage = "th";
																												if (Message == "application is already running")
																												{
																													return "อินสแตนซ์อื่นของแอปพลิเคชันกำลังทำงานอยู่";
																												}
																												if (Message == "Error occurs while license validation")
																												{
																													return "เกิดข้อผิดพลาดขณะตรวจสอบใบอนุญาต";
																												}
																											}
																										}
																										else
																										{
																											ClassResourceManager.setLanguage = "vi";
																											if (Message == "application is already running")
																											{
																												return "Một phiên bản khác của ứng dụng đang chạy.";
																											}
																											if (Message == "Error occurs while license validation")
																											{
																												return "Xảy ra lỗi trong khi xác thực giấy phép.";
																											}
																										}
																									}
																									else
																									{
																										ClassResourceManager.setLanguage = "sv";
																										if (Message == "application is already running")
																										{
																											return "En annan instans av programmet körs redan.";
																										}
																										if (Message == "Error occurs while license validation")
																										{
																											return "Ett fel uppstår vid licensvalidering.";
																										}
																									}
																								}
																								else
																								{
																									ClassResourceManager.setLanguage = "da";
																									if (Message == "application is already running")
																									{
																										return "En anden forekomst af applikationen kører allerede.";
																									}
																									if (Message == "Error occurs while license validation")
																									{
																										return "Der opstår en fejl under licensvalidering.";
																									}
																								}
																							}
																							else
																							{
																								ClassResourceManager.setLanguage = "id";
																								if (Message == "application is already running")
																								{
																									return "Contoh lain dari aplikasi sudah berjalan.";
																								}
																								if (Message == "Error occurs while license validation")
																								{
																									return "Terjadi kesalahan saat validasi lisensi.";
																								}
																							}
																						}
																						else
																						{
																							ClassResourceManager.setLanguage = "it";
																							if (Message == "application is already running")
																							{
																								return "Un'altra istanza dell'applicazione è già in esecuzione.";
																							}
																							if (Message == "Error occurs while license validation")
																							{
																								return "Si verifica un errore durante la convalida della licenza.";
																							}
																						}
																					}
																					else
																					{
																						// Both "Deutsch" and "German" select "de", just as
																						// "Italiano" and "italian" select "it" and "dansk"
																						// and "danish" select "da".
																						ClassResourceManager.setLanguage = "de";
																						if (Message == "application is already running")
																						{
																							return "Eine andere Instanz der Anwendung wird bereits ausgeführt.";
																						}
																						if (Message == "Error occurs while license validation")
																						{
																							return "Fehler tritt während der Lizenzvalidierung auf.";
																						}
																					}
																				}
																				else
																				{
																					ClassResourceManager.setLanguage = "zh";
																					if (Message == "application is already running")
																					{
																						return "该应用程序的另一个实例已在运行。";
																					}
																					if (Message == "Error occurs while license validation")
																					{
																						return "许可证验证时出错。";
																					}
																				}
																			}
																			else
																			{
																				ClassResourceManager.setLanguage = "nl";
																				if (Message == "application is already running")
																				{
																					return "Er is al een ander exemplaar van de toepassing actief.";
																				}
																				if (Message == "Error occurs while license validation")
																				{
																					return "Er treedt een fout op tijdens de licentievalidatie.";
																				}
																			}
																		}
																		else
																		{
																			ClassResourceManager.setLanguage = "tr";
																			if (Message == "application is already running")
																			{
																				return "Uygulamanın başka bir örneği zaten çalışıyor.";
																			}
																			if (Message == "Error occurs while license validation")
																			{
																				return "Ygtyýarnama tassyklanylanda säwlik ýüze çykýar.";
																			}
																		}
																	}
																	else
																	{
																		ClassResourceManager.setLanguage = "es";
																		if (Message == "application is already running")
																		{
																			return "Ya se está ejecutando otra instancia de la aplicación.";
																		}
																		if (Message == "Error occurs while license validation")
																		{
																			return "Se produce un error durante la validación de la licencia.";
																		}
																	}
																}
																else
																{
																	ClassResourceManager.setLanguage = "de";
																	if (Message == "application is already running")
																	{
																		return "Eine andere Instanz der Anwendung wird bereits ausgeführt.";
																	}
																	if (Message == "Error occurs while license validation")
																	{
																		return "Fehler tritt während der Lizenzvalidierung auf.";
																	}
																}
															}
															else
															{
																ClassResourceManager.setLanguage = "cs";
																if (Message == "application is already running")
																{
																	return "Jiná instance aplikace již běží.";
																}
																if (Message == "Error occurs while license validation")
																{
																	return "Při ověřování licence dojde k chybě.";
																}
															}
														}
														else
														{
															ClassResourceManager.setLanguage = "ru";
															if (Message == "application is already running")
															{
																return "Другой экземпляр приложения уже запущен.";
															}
															if (Message == "Error occurs while license validation")
															{
																return "Při ověřování licence dojde k chybě.";
															}
														}
													}
													else
													{
														ClassResourceManager.setLanguage = "ja";
														if (Message == "application is already running")
														{
															return "アプリケーションの別のインスタンスが既に実行されています。";
														}
														if (Message == "Error occurs while license validation")
														{
															return "ライセンスの検証中にエラーが発生しました。";
														}
													}
												}
												else
												{
													ClassResourceManager.setLanguage = "it";
													if (Message == "application is already running")
													{
														return "Un'altra istanza dell'applicazione è già in esecuzione.";
													}
													if (Message == "Error occurs while license validation")
													{
														return "Si verifica un errore durante la convalida della licenza.";
													}
												}
											}
											else
											{
												ClassResourceManager.setLanguage = "fr";
												if (Message == "application is already running")
												{
													return "Une autre instance de l'application est déjà en cours d'exécution.";
												}
												if (Message == "Error occurs while license validation")
												{
													return "Une erreur se produit lors de la validation de la licence.";
												}
											}
										}
										else
										{
											ClassResourceManager.setLanguage = "pt-PT";
											if (Message == "application is already running")
											{
												return "Outra instância do aplicativo já está em execução.";
											}
											if (Message == "Error occurs while license validation")
											{
												return "Ocorreu um erro durante a validação da licença.";
											}
										}
									}
									else
									{
										ClassResourceManager.setLanguage = "pl";
										if (Message == "application is already running")
										{
											return "Inna instancja aplikacji jest już uruchomiona.";
										}
										if (Message == "Error occurs while license validation")
										{
											return "Der opstår en fejl under licensvalidering.";
										}
									}
								}
								else
								{
									ClassResourceManager.setLanguage = "da";
									if (Message == "application is already running")
									{
										return "En anden forekomst af applikationen kører allerede.";
									}
									if (Message == "Error occurs while license validation")
									{
										return "Der opstår en fejl under licensvalidering.";
									}
								}
							}
							else
							{
								ClassResourceManager.setLanguage = "no";
								if (Message == "application is already running")
								{
									return "En annen forekomst av programmet kjører allerede.";
								}
								if (Message == "Error occurs while license validation")
								{
									return "Det oppstår en feil under lisensvalidering.";
								}
							}
						}
						else
						{
							ClassResourceManager.setLanguage = "hu";
							if (Message == "application is already running")
							{
								return "Az alkalmazás egy másik példánya már fut.";
							}
							if (Message == "Error occurs while license validation")
							{
								return "Hiba történt a licenc érvényesítése során.";
							}
						}
					}
					else
					{
						ClassResourceManager.setLanguage = "en-US";
						if (Message == "application is already running")
						{
							return "Another instance of the application is already running.";
						}
						if (Message == "Error occurs while license validation")
						{
							return "Error occurs while license validation.";
						}
					}
				}
			}
			catch (Exception)
			{
			}
			// A key matching neither known message returns the raw setting value, for example
			// "french", rather than translated text.
			return language;
		}

		/// <summary>
		/// Returns the named appSettings value from the executable's config file, or null when the
		/// key is missing, the section is empty or any step throws.
		/// </summary>
		public static string GetSettingValue(string keyName)
		{
			// Stays null on every failure path; a missing key makes the indexer return null, and
			// reading .Value then throws into the outer catch.
			string result = null;
			try
			{
				KeyValueConfigurationCollection keyValueConfigurationCollection = null;
				// The empty finally adds no handling, so an exception from either helper still
				// reaches the outer catch, though both helpers catch their own.
				try
				{
					// Encryption runs first so the file on disk ends up protected; the decrypt
					// call only changes its own in-memory copy and never saves.
					Program.encryptConfigSection("appSettings");
					Program.decryptConfigSection("appSettings");
				}
				finally
				{
				}
				// The config is reopened after the helpers, so this copy reflects whatever
				// encryptConfigSection saved.
				Configuration configuration = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
				ConfigurationSection section = configuration.GetSection("appSettings");
				keyValueConfigurationCollection = configuration.AppSettings.Settings;
				// An empty settings collection skips the lookup and returns null.
				if (keyValueConfigurationCollection.Count != 0)
				{
					if (section.SectionInformation.IsProtected)
					{
						// Unprotecting here affects only this in-memory Configuration object;
						// nothing is saved, so the file keeps its protected form.
						section.SectionInformation.UnprotectSection();
					}
					result = keyValueConfigurationCollection[keyName].Value;
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Encrypts the named section of the executable's config with the Windows DPAPI provider
		/// and writes the file, returning false if any step throws.
		/// </summary>
		public static bool encryptConfigSection(string p_strSectName)
		{
			try
			{
				Configuration configuration = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
				ConfigurationSection section = configuration.GetSection(p_strSectName);
				// An already protected section is left as is, so repeated calls from
				// GetSettingValue rewrite the file only the first time.
				if (!section.SectionInformation.IsProtected)
				{
					section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
					// ForceSave together with ConfigurationSaveMode.Full makes Save write the
					// section even when no setting value changed.
					section.SectionInformation.ForceSave = true;
					configuration.Save(ConfigurationSaveMode.Full);
				}
			}
			catch (Exception)
			{
				// An unknown section name makes GetSection return null, and the resulting
				// exception is reported here as false.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes protection from the named section on a freshly opened Configuration object
		/// without saving it, so the file on disk is unchanged.
		/// </summary>
		public static bool decryptConfigSection(string p_strSectName)
		{
			try
			{
				Configuration configuration = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
				ConfigurationSection section = configuration.GetSection(p_strSectName);
				KeyValueConfigurationCollection settings = null;
				// Unprotecting only when IsProtected is true keeps the call harmless on a section
				// that is already plain.
				if (section.SectionInformation.IsProtected)
				{
					section.SectionInformation.UnprotectSection();
				}
				settings = configuration.AppSettings.Settings;
			}
			catch (Exception)
			{
				return false;
			}
			// True only means no exception occurred, not that the section was encrypted
			// beforehand.
			return true;
		}
	}
}
