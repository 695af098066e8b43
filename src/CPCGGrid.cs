/*
 * Stores a square grid of level cells, each built with a reference to the grid and its own
 * coordinates. Activation calls and path highlight coroutines are passed on to the owning level.
 */
using System;
using System.Collections;
using UnityEngine;

public class CPCGGrid
{
	private CPCGLevelCell[,] m_levelGrid;

	private int m_criticaPathSize;

	private CPCGLevel m_pcgLevel;


	public CPCGGrid(CPCGLevel level, int gridSize)
	{
		m_levelGrid = new CPCGLevelCell[gridSize, gridSize];

		for (int x = 0; x < gridSize; x++)
		for (int y = 0; y < gridSize; y++)
			m_levelGrid[x, y] = new CPCGLevelCell(this, x, y);

		m_pcgLevel = level;

		// Integer division means a grid of size 30 gives 5, and any size below 6 gives 0.
		m_criticaPathSize = gridSize / 6;
	}


	public CPCGLevelCell this[int x, int y]
	{
		get
		{
			if (OutOfBounds(x, y))
			{
				throw new ArgumentOutOfRangeException();
			}
			return m_levelGrid[x, y];
		}
		
	}

	public CPCGLevelCell[,] GetGridArray()
	{
		return m_levelGrid;
	}

	private int GetGridSize()
	{
		// Only dimension 0 is read, which is enough because the constructor always makes the grid
		// square.
		return m_levelGrid.GetLength(0);
	}

	private bool OutOfBounds(int x, int y)
	{
		return x < 0 || y < 0 || x >= GetGridSize() || y >= GetGridSize();
	}

	public int GetCriticalPathSize()
	{
		return m_criticaPathSize;
	}



	public void NetworkSetActive(GameObject go, bool val)
	{
		m_pcgLevel.NetworkSetActive(go, val);
	}

	public void HighligtPath(IEnumerator enu)
	{
		m_pcgLevel.StartCoroutine(enu);
	}
}
