/*
 * Names one audio cue sheet with its acb and awb file paths; IsLoading stays true while acb is
 * null.
 */
using System;
using UnityEngine;

[Serializable]
public class CriAtomCueSheet
{
	public CriAtomCueSheet()
	{
		this.name = string.Empty;
		this.acbFile = string.Empty;
		this.awbFile = string.Empty;
	}

	public bool IsLoading
	{
		get
		{
			return this.acb == null;
		}
	}

	public CriAtomExAcb acb;

	public string name;

	public string acbFile;

	public string awbFile;
}
