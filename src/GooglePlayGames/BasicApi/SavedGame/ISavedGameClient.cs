/*
 * Types for saved-game conflicts and results. On a conflict, a ConflictCallback receives an
 * IConflictResolver together with the original and unmerged metadata and the byte data of each,
 * and the chosen metadata is passed back through ChooseMetadata. In both status enums, success
 * outcomes are positive and errors are negative, so the two enums give the same error names
 * different numbers. DataSource chooses between cache-or-network reads and network-only reads.
 */
using System;
using GooglePlayGames.Native;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public interface IConflictResolver
	{
		void ChooseMetadata(ISavedGameMetadata chosenMetadata);
	}

	public interface ISavedGameMetadata
	{
		bool IsOpen
		{
			get;
		}

		string Filename
		{
			get;
		}

		string Description
		{
			get;
		}

		string CoverImageURL
		{
			get;
		}

		TimeSpan TotalTimePlayed
		{
			get;
		}

		DateTime LastModifiedTimestamp
		{
			get;
		}
	}

	public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);

	public enum SavedGameRequestStatus
	{
		Success = 1,
		TimeoutError = -1,
		InternalError = -2,
		AuthenticationError = -3,
		BadInputError = -4
	}

	public enum SelectUIStatus
	{
		SavedGameSelected = 1,
		UserClosedUI,
		InternalError = -1,
		TimeoutError = -2,
		AuthenticationError = -3,
		BadInputError = -4
	}

	public enum DataSource
	{
		ReadCacheOrNetwork,
		ReadNetworkOnly
	}
}
