using System;

namespace Product
{
	/// <summary>Provides system sounds stored in PowerMaster.</summary>
	/// <remarks><para>This has replaced the WinForms.SystemSounds for any code involved in volume control.</para></remarks>
	public static class SystemSounds
	{

		#region Public Methods

		/// <summary>Play a beep using the system director, if audio feedback is enabled.</summary>
		/// <param name="frequency">The beep frequency.</param>
		/// <param name="duration">The beep duration</param>
		/// <param name="volumeSetting">The related volume setting (0 - OFF, 1 - lowest, ..., UInt8.Max - highest).</param>
		public static void PlayHardwareBeep( int frequency, int duration, byte volumeSetting )
		{
			// The global switch is checked before the per-sound volume. When it is off, nothing
			// plays, whatever the setting.
			if (Configuration.EnableAudioFeedback)
			{
				PlayHardwareBeepInner( frequency, duration, volumeSetting );
			}
		}

		/// <summary>Play an audio file using the system director, if audio feedback is enabled.</summary>
		/// <param name="fileSpec">The full file name and path.</param>
		/// <param name="volumeSetting">The related volume setting (0 - OFF, 1 - lowest, ..., UInt8.Max - highest).</param>
		public static void PlayAudioFile( string fileSpec, byte volumeSetting )
		{
			if (Configuration.EnableAudioFeedback)
			{
				PlayAudioFileInner( fileSpec, volumeSetting );
			}
		}

		/// <summary>Plays the TestStepComplete sound using the system director, if audio feedback is enabled.</summary>
		public static void PlayTestStepComplete()
		{
			if (Configuration.EnableAudioFeedback)
			{
				// All completion, error and save sounds share GeneralVolumeSetting, so one setting
				// controls all four.
				PlayAudioFileInner( "\\Windows\\Chimes.wav", Configuration.GeneralVolumeSetting );
			}
		}

		/// <summary>Plays the TestComplete sound using the system director, if audio feedback is enabled.</summary>
		public static void PlayTestComplete()
		{
			if (Configuration.EnableAudioFeedback)
			{
				PlayAudioFileInner( "\\Windows\\TestComplete.wav", Configuration.GeneralVolumeSetting );
			}
		}

		/// <summary>Plays the Error sound using the system director, if audio feedback is enabled.</summary>
		public static void PlayErrorSound()
		{
			if (Configuration.EnableAudioFeedback)
			{
				PlayAudioFileInner( "\\Windows\\ErrorWarning.wav", Configuration.GeneralVolumeSetting );
			}
		}

		/// <summary>Plays the DataSaved sound using the system director, if audio feedback is enabled.</summary>
		public static void PlayDataSaved()
		{
			if (Configuration.EnableAudioFeedback)
			{
				PlayAudioFileInner( "\\Windows\\notify.wav", Configuration.GeneralVolumeSetting );
			}
		}

		/// <summary>Play a beep to indicate a meter pulse is detected, if audio feedback is enabled.</summary>
		public static void PlayMeterPulse()
		{
			if (Configuration.EnableAudioFeedback)
			{
				// The meter pulse has its own volume setting, separate from GeneralVolumeSetting.
				// Zero turns the beep off while other sounds still play.
				PlayHardwareBeepInner( 400, 50, Configuration.MeterBeepVolumeSetting );
			}
		}

		/// <summary>Play the default audio file using the system director, with no checking re audio feedback setting.</summary>
		/// <param name="volumeSetting">The related volume setting (0 - OFF, 1 - lowest, ..., UInt8.Max - highest).</param>
		public static void PlayAudioFileVolumeTest( byte volumeSetting )
		{
			// This skips the EnableAudioFeedback check so a volume test can be heard while
			// feedback is turned off.
			PlayAudioFileInner( "\\Windows\\default.wav", volumeSetting );
		}

		/// <summary>Play a beep using the system director, with no checking re audio feedback setting.</summary>
		/// <param name="volumeSetting">The related volume setting (0 - OFF, 1 - lowest, ..., UInt8.Max - highest).</param>
		public static void PlayHardwareBeepVolumeTest( byte volumeSetting )
		{
			// This uses the same 400 and 50 values as PlayMeterPulse, so the test beep matches the
			// real meter beep at the chosen setting. It also skips the EnableAudioFeedback check.
			PlayHardwareBeepInner( 400, 50, volumeSetting );
		}

		#endregion

		#region Private Methods

		/// <summary>Gets the appropriate value from the supplied array according to the supplied volume setting.</summary>
		/// <typeparam name="T">The type of the supplied array.</typeparam>
		/// <param name="array">The array containing entries indexed by volume setting.</param>
		/// <param name="index">The index required (this is the volume setting).</param>
		/// <returns>The entry in the array corresponding to the supplied volume setting.</returns>
		/// <remarks><para>Uses the highest volume setting as the default if the supplied setting is out of range.</para></remarks>
		private static T GetVolume<T>( T[] array, byte index )
		{
			try
			{
				// The index is the volume setting itself. Entry 0 stands for OFF, so each table
				// holds one more entry than there are audible levels.
				return array[index];
			}
			catch(IndexOutOfRangeException)
			{
				// An out-of-range setting falls back to the last entry, so with eight entries a
				// setting of 9 or 255 plays as setting 7. An empty array would throw again from
				// here, uncaught.
				return array[array.GetLength( 0 ) - 1];
			}
		}

		/// <summary>Does the work of playing a beep using the system director.</summary>
		/// <param name="frequency">The beep frequency.</param>
		/// <param name="duration">The beep duration</param>
		/// <param name="volumeSetting">The related volume setting (0 - OFF, 1 - lowest, ..., UInt8.Max - highest).</param>
		private static void PlayHardwareBeepInner( int frequency, int duration, byte volumeSetting )
		{
			// A zero setting returns before any lookup, so entry 0 of the tables is never used to
			// play a sound.
			if (volumeSetting > 0)	// 0 is OFF
			{
				if (LowLevel.DataDll.TORDENIA_IsThreeSeries())
				{
					// 3-series units get only the level from the 3-series table. Frequency and
					// duration are not passed.
					LowLevel.ObraTecApiDll.Play3SeriesMeterBeep( GetVolume( HARDWARE_BEEP_VOLUME_SETTINGS_FOR_3_SERIES, volumeSetting ) );
				}
				else
				{
					// The setting maps through the 2-series table. For example, setting 3 gives
					// level 3, and anything past the end gives 7.
					int volume = GetVolume( HARDWARE_BEEP_VOLUME_SETTINGS, volumeSetting );
					LowLevel.ObraTecApiDll.PlayHardwareBeep( frequency, duration, volume );
				}
			}
		}

		/// <summary>Does the work of playing an audio file using the system director.</summary>
		/// <param name="fileSpec">The full file name and path.</param>
		/// <param name="volumeSetting">The related volume setting (0 - OFF, 1 - lowest, ..., UInt8.Max - highest).</param>
		private static void PlayAudioFileInner( string fileSpec, byte volumeSetting )
		{
			// Zero means OFF and plays nothing, even when audio feedback is enabled.
			if (volumeSetting > 0)	// 0 is OFF
			{
				// The unchecked cast keeps the 32-bit pattern, so entries above Int32.MaxValue
				// arrive as negative ints. For example, 0xFFFFFFFF becomes -1.
				int volume = (int) GetVolume( AUDIO_FILE_VOLUME_SETTINGS, volumeSetting );
				LowLevel.ObraTecApiDll.PlayAudioFile( fileSpec, volume );
			}
		}

		#endregion

		#region Private Constants

		/// <summary>HardwareBeep volume level settings; one higher than the number of volume settings (for the firrst 2-series), intended to be indexed by volume setting.</summary>
		private static byte[] HARDWARE_BEEP_VOLUME_SETTINGS = { 0, 1, 2, 3, 4, 5, 6, 7 };

		/// <summary>AudioFile volume level settings; one higher than the number of volume settings (for the first 2-series), intended to be indexed by volume setting.</summary>
		private static uint[] AUDIO_FILE_VOLUME_SETTINGS = { 0x0000, 0x88888888, 0xAAAAAAAA, 0xBBBBBBBB, 0xCCCCCCCC, 0xDDDDDDDD, 0xEEEEEEEE, 0xFFFFFFFF };

		/// <summary>HardwareBeep volume level settings for 3-series; one higher than the number of volume settings, intended to be indexed by volume setting.</summary>
		private static byte[] HARDWARE_BEEP_VOLUME_SETTINGS_FOR_3_SERIES = { 0, 24, 26, 27, 28, 29, 30, 31 };

		#endregion

		#region Public Constants

		/// <summary>The number of volume levels available for hardware beep.</summary>
		public static int NUM_HARDWARE_BEEP_VOLUME_LEVELS = HARDWARE_BEEP_VOLUME_SETTINGS.GetLength( 0 );

		/// <summary>The default volume level for hardware beep.</summary>
		public static byte DEFAULT_HARDWARE_BEEP_VOLUME_LEVEL = 2;	// Need to ensure this is always in volume range!

		/// <summary>The number of volume levels from OFF to MAX for audio file.</summary>
		public static int NUM_AUDIO_FILE_VOLUME_LEVELS = AUDIO_FILE_VOLUME_SETTINGS.GetLength( 0 );

		/// <summary>The default volume level for audio file.</summary>
		public static byte DEFAULT_AUDIO_FILE_VOLUME_LEVEL = (byte) (NUM_AUDIO_FILE_VOLUME_LEVELS - 1);	// Need to ensure this is always in volume range!

		#endregion

	}
}
