/*
 * Builds each level's scene on a tile grid. BoardSetup lays floor and border tiles, and
 * InitialiseList fills a pool of interior cells. SetupScene then draws from that pool to scatter
 * walls, food, weapons and enemies, and adds fixed border pieces, an exit and a fog layer.
 * GameManager.level picks every branch; the levels fall into groups (1–3, 4–6, 7–9, 10–12, 13–15,
 * 16–17, 18), and each group has its own prefab arrays, counts and grid size. gridPositions is the
 * shared state: RandomPosition removes each cell it returns, so objects laid by
 * LayoutObjectAtRandom in one SetupScene call never share a cell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Completed
{
    /// <summary>
    /// A MonoBehaviour whose public prefab arrays, sizes and counts are set in the Unity inspector.
    /// Only SetupScene is public. It runs the private steps in a fixed order: board tiles, then the
    /// position pool, then scattered objects, then fixed pieces, the exit and fog.
    /// </summary>
    public class BoardManager : MonoBehaviour
    {
        /// <summary>
        /// Marked Serializable so Unity can show and save it inline in the inspector for each Count
        /// field below.
        /// </summary>
        [Serializable]
        public class Count
        {
            /// <summary>
            /// Both bounds are inclusive as LayoutObjectAtRandom uses them: a Count(1, 5) yields 1,
            /// 2, 3, 4 or 5 objects. Nothing here checks that minimum is not above maximum.
            /// </summary>
            public int minimum;
            public int maximum;

            public Count(int min, int max)
            {
                minimum = min;
                maximum = max;
            }
        }

        /// <summary>
        /// Fog prefabs tile a full rectangle over the board at the end of SetupScene, one random
        /// variant per cell, for every level except 18.
        /// </summary>
        public GameObject[] Fog;

        /// <summary>
        /// Exclusive upper bound for the def_1 index in level 18. The index is Random.Range(0,
        /// d_max), so it runs from 0 to d_max - 1, and d_max must not exceed def_1.Length or the
        /// lookup throws IndexOutOfRangeException.
        /// </summary>
        public int d_max;
        public GameObject[] def_1;
        /// <summary>
        /// Scratch value for random choices. In SetupScene each branch that reads Rand assigns it
        /// just before, so no roll carries over from one step or call to the next.
        /// </summary>
        private int Rand;

        public GameObject exit_1;
        public GameObject exit_1_1;
        public GameObject exit_1_3;
        public GameObject exit_2;
        public GameObject exit_2_1;
        public GameObject exit_3;
        public GameObject exit_4;
        public GameObject exit_5;
        public GameObject exit_6;
        public GameObject exit_6_3;
        public GameObject[] floor_1;
        public GameObject[] floor_2;
        public GameObject[] floor_2_1;
        public GameObject[] floor_3;
        public GameObject[] floor_4;
        public GameObject[] floor_5;
        public GameObject[] floor_6;

        /// <summary>
        /// Border prefabs per level group. Single GameObject fields are placed once at fixed
        /// coordinates, and arrays are sampled per tile.
        /// </summary>
        public GameObject[] outerWall_1_Horizontal;
        public GameObject[] outerWall_1_Vertical;
        public GameObject[] outerWall_1_3_Horizontal;
        public GameObject[] outerWall_2;
        public GameObject outer_2_1_Ver;
        public GameObject outer_2_2_Ver;
        public GameObject outer_2_3_Ver;
        public GameObject outer_2_1_Hor;
        public GameObject outer_2_2_Hor;
        public GameObject outer_2_3_Hor;
        public GameObject outer_2_1_HorUP;
        public GameObject outer_2_2_HorUP;
        public GameObject outer_2_3_HorUP;
        public GameObject[] outerWall_3;
        public GameObject outerWall_3_1;
        public GameObject outerWall_3_2;
        public GameObject outerWall_3_3;
        public GameObject outerWall_3_4;
        public GameObject outerWall_3_5;
        public GameObject outerWall_3_6;
        public GameObject[] outerWall_4;
        public GameObject outerWall_4_1_Horizontal;
        public GameObject[] outerWall_4_2;
        public GameObject[] outerWall_5;
        public GameObject outerWall_5_1;
        public GameObject outerWall_5_1_2;
        public GameObject outerWall_5_1_3;
        public GameObject[] outerWall_6;

        public GameObject _____ITEMS_____;
        public GameObject _____ITEMS2_____;
        public GameObject _____ITEMS3_____;

        public GameObject[] enemy_1;
        public GameObject[] enemy_2;
        public GameObject[] enemy_3;
        public GameObject[] enemy_4;
        public GameObject[] enemy_5;
        public GameObject[] enemy_6;
        public GameObject[] anomaly_6;


        public GameObject[] wall_1;
        public GameObject[] wall_2;
        public GameObject[] wheel_2;
        public GameObject[] wall_3;
        public GameObject[] wall_3_chair;
        public GameObject[] wall_3_2;
        public GameObject[] wall_3_3;
        public GameObject[] wall_4;
        public GameObject[] hide_4;
        public GameObject[] bomb_4;
        public GameObject[] wall_4_fly;
        public GameObject[] wall_5;
        public GameObject[] wall_6;
        public GameObject[] wall_6_18;

        public GameObject[] food_1;
        public GameObject[] food_2;
        public GameObject[] food_3;
        public GameObject[] food_4;
        public GameObject[] food_5;
        public GameObject[] food_6;
        public GameObject[] food_6_18;

        public GameObject[] weapon_1;
        public GameObject[] weapon_2;
        public GameObject[] weapon_3;
        public GameObject[] weapon_4;
        public GameObject[] weapon_5;
        public GameObject[] weapon_5_Robo;
        public GameObject[] weapon_6;


        /// <summary>
        /// Grid sizes per level group, all 8 by default. A size of n gives playable cells 0..n-1,
        /// border walls at -1 and n, and an outer ring at -2 and n+1.
        /// </summary>
        public int columns_1 = 8;
        public int columns_2 = 8;
        public int columns_3 = 8;
        public int columns_4 = 8;
        public int columns_5 = 8;
        public int columns_6 = 8;
        public int columns_6_3 = 8;
        public int rows_1 = 8;
        public int rows_2 = 8;
        public int rows_3 = 8;
        public int rows_4 = 8;
        public int rows_5 = 8;
        public int rows_6 = 8;
        public int rows_6_3 = 8;

        /// <summary>
        /// Inclusive object-count ranges fed to LayoutObjectAtRandom. With the default 8x8 grid the
        /// pool holds 36 cells. Level 10's maxima sum to exactly 36 (9+5+5+2+5+5+5), so raising any
        /// level-10 count or shrinking its grid can empty the pool.
        /// </summary>
        public Count wallCount_1 = new Count(5, 9);
        public Count wallCount_2 = new Count(5, 9);
        public Count wheelCount_2 = new Count(5, 5);
        public Count wallCount_3 = new Count(5, 9);
        public Count chairCount_3 = new Count(5, 9);
        public Count wallCount_4 = new Count(5, 9);
        public Count hidenCount_4 = new Count(1, 5);
        public Count bombCount_4 = new Count(1, 5);
        public Count wallCount_4_fly = new Count(1, 2);
        public Count wallCount_5 = new Count(5, 9);
        public Count wallCount_6 = new Count(5, 9);
        public Count wallCount_6_18 = new Count(5, 9);

        public Count foodCount_1 = new Count(1, 5);
        public Count foodCount_2 = new Count(1, 5);
        public Count foodCount_3 = new Count(1, 5);
        public Count foodCount_4 = new Count(1, 5);
        public Count foodCount_5 = new Count(1, 5);
        public Count foodCount_6 = new Count(1, 5);
        public Count foodCount_6_18 = new Count(1, 5);

        public Count weaponCount_1 = new Count(1, 5);
        public Count weaponCount_2 = new Count(1, 5);
        public Count weaponCount_3 = new Count(1, 5);
        public Count weaponCount_4 = new Count(1, 5);
        public Count weaponCount_5 = new Count(1, 5);
        public Count weaponCount_5_Robo = new Count(1, 5);
        public Count weaponCount_6 = new Count(1, 5);

        /// <summary>
        /// anomaly_6_Count of (5, 5) always yields exactly five anomalies.
        /// </summary>
        public Count enemyCount_1 = new Count(1, 5);
        public Count enemyCount_2 = new Count(1, 5);
        public Count enemyCount_3 = new Count(1, 5);
        public Count enemyCount_4 = new Count(1, 5);
        public Count enemyCount_5 = new Count(1, 5);
        public Count enemyCount_6 = new Count(1, 5);
        public Count anomaly_6_Count = new Count(5, 5);




        /// <summary>
        /// Parent for the tiles created in each pass. Each pass creates a new "Board" object and
        /// overwrites this reference, while earlier Board objects stay in the scene.
        /// </summary>
        private Transform boardHolder;
        /// <summary>
        /// Pool of free interior cells that LayoutObjectAtRandom can use. InitialiseList refills it
        /// and RandomPosition drains it.
        /// </summary>
        private List<Vector3> gridPositions = new List<Vector3>();

        /// <summary>
        /// Rebuilds the pool for the current level group from the cells one step inside the
        /// playable area. For columns = rows = 8, x and y run 1..6, giving 6 × 6 = 36 cells; row 0,
        /// column 0 and the last row and column stay free of scattered objects. Clear comes first,
        /// so cells left from an earlier level never leak into this one.
        /// </summary>
        void InitialiseList()
        {
            gridPositions.Clear();

			// Uses <= rather than == 1..3, so levels 0 and below also take the level-1 grid. Above
			// 18 no branch matches and the pool stays empty.
			if (GameManager.level <= 3) 
			{
				for (int x = 1; x < columns_1 - 1; x++)
				{
					for (int y = 1; y < rows_1 - 1; y++)
					{
						gridPositions.Add(new Vector3(x, y, 0f));
					}
				}
			}
			if (GameManager.level == 4 || GameManager.level == 5 || GameManager.level == 6) 
			{
				for (int x = 1; x < columns_2 - 1; x++)
				{
					for (int y = 1; y < rows_2 - 1; y++)
					{
						gridPositions.Add(new Vector3(x, y, 0f));
					}
				}
			}
			if (GameManager.level == 7 || GameManager.level == 8 || GameManager.level == 9) 
			{
				for (int x = 1; x < columns_3 - 1; x++)
				{
					for (int y = 1; y < rows_3 - 1; y++)
					{
						gridPositions.Add(new Vector3(x, y, 0f));
					}
				}
			}
			if (GameManager.level == 10 || GameManager.level == 11 || GameManager.level == 12) 
			{
				for (int x = 1; x < columns_4 - 1; x++)
				{
					for (int y = 1; y < rows_4 - 1; y++)
					{
						gridPositions.Add(new Vector3(x, y, 0f));
					}
				}
			}
			if (GameManager.level == 13 || GameManager.level == 14 || GameManager.level == 15) 
			{
				for (int x = 1; x < columns_5 - 1; x++)
				{
					for (int y = 1; y < rows_5 - 1; y++)
					{
						gridPositions.Add(new Vector3(x, y, 0f));
					}
				}
			}
			if (GameManager.level == 16 || GameManager.level == 17) 
			{
				for (int x = 1; x < columns_6 - 1; x++)
				{
					for (int y = 1; y < rows_6 - 1; y++)
					{
						gridPositions.Add(new Vector3(x, y, 0f));
					}
				}
			}
			// Level 18 alone uses the columns_6_3/rows_6_3 pair, so it can be sized apart from
			// levels 16 and 17.
			if (GameManager.level == 18) 
			{
				for (int x = 1; x < columns_6_3 - 1; x++)
				{
					for (int y = 1; y < rows_6_3 - 1; y++)
					{
						gridPositions.Add(new Vector3(x, y, 0f));
					}
				}
			}




        }

		/// <summary>
		/// Lays down floor and border tiles for the current level. The loops run two cells past the
		/// board on every side: x from -2 to columns+1. The border ring sits at -1 and at
		/// columns/rows; the outermost ring at -2 and size+1 gets floor tiles. Levels 11 and 12 add
		/// two wall rings beyond that.
		/// </summary>
		void BoardSetup()
		{
			// Levels 1 and 2 choose per cell. A floor tile is picked first and then overwritten by
			// later checks, so the last matching check wins. Each check spans the whole loop
			// range. For example, (-2, -1) gets a horizontal wall and (-1, -2) a vertical one.
			// Where lines cross, such as (-1, -1), the vertical wall wins because it is assigned
			// later.
			if (GameManager.level == 1 || GameManager.level == 2) 
			{
				boardHolder = new GameObject("Board").transform;

				for (int x = -2; x < columns_1 + 2; x++) 
				{
					for (int y = -2; y < rows_1 + 2; y++) 
					{
						GameObject toInstantiate = floor_1[Random.Range(0, floor_1.Length)];
						if (y == rows_1 || y == -1)
						{
							toInstantiate = outerWall_1_Horizontal[Random.Range(0, outerWall_1_Horizontal.Length)];
						}
						if (x == -1)
						{
							toInstantiate = outerWall_1_Vertical[Random.Range(0, outerWall_1_Vertical.Length)];
						}
						// The right-hand wall column reuses the left-side vertical prefabs turned
						// 180 degrees about y to mirror them. These instances are created at the
						// scene root and are not parented under boardHolder, unlike every other
						// tile in this loop.
						if (x == columns_1)
						{
							toInstantiate = outerWall_1_Vertical[Random.Range(0, outerWall_1_Vertical.Length)];
							Quaternion rot = Quaternion.identity;
							rot.eulerAngles = new Vector3(0, 180, 0);
							Instantiate(toInstantiate, new Vector3(x, y, 0f), rot);
						}
						else
						{
							GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
							instance.transform.SetParent(boardHolder);
						}


					}
				}
			}
			// Level 3 matches levels 1–2 except that the top wall line (y == rows_1) samples
			// outerWall_1_3_Horizontal while the bottom line keeps outerWall_1_Horizontal.
			if (GameManager.level == 3) 
			{
				boardHolder = new GameObject("Board").transform;

				for (int x = -2; x < columns_1 + 2; x++) 
				{
					for (int y = -2; y < rows_1 + 2; y++) 
					{
						GameObject toInstantiate = floor_1[Random.Range(0, floor_1.Length)];
						if (y == rows_1)
						{
							toInstantiate = outerWall_1_3_Horizontal[Random.Range(0, outerWall_1_3_Horizontal.Length)];
						}
						if (y == -1)
						{
							toInstantiate = outerWall_1_Horizontal[Random.Range(0, outerWall_1_Horizontal.Length)];
						}
						if (x == -1)
						{
							toInstantiate = outerWall_1_Vertical[Random.Range(0, outerWall_1_Vertical.Length)];
						}
						if (x == columns_1)
						{
							toInstantiate = outerWall_1_Vertical[Random.Range(0, outerWall_1_Vertical.Length)];
							Quaternion rot = Quaternion.identity;
							rot.eulerAngles = new Vector3(0, 180, 0);
							Instantiate(toInstantiate, new Vector3(x, y, 0f), rot);
						}
						else
						{
							GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
							instance.transform.SetParent(boardHolder);
						}
					}
				}
			}




			// Rand and colum are rolled here before the tile loop. colum ranges from 4 to
			// columns_2 - 5, since Random.Range excludes its int maximum; with the default 8 that
			// is Random.Range(4, 4), which Unity returns as 4.
			if (GameManager.level == 4 || GameManager.level == 5 || GameManager.level == 6) 
			{
				Rand = Random.Range(0, 2);
				int colum = Random.Range (4, columns_2 - 4);

				boardHolder = new GameObject("Board").transform;

				for (int x = -2; x < columns_2 + 2; x++) 
				{
					for (int y = -2; y < rows_2 + 2; y++) 
					{
						GameObject toInstantiate = floor_2[Random.Range(0, floor_2.Length)];
						// One combined test puts the same wall array on all four sides, so these
						// levels need no mirrored right edge. As before, each wall line spans the
						// full loop, including cells in the outer ring.
						if (x == -1 || x == columns_2 || y == -1 || y == rows_2)
						{
							toInstantiate = outerWall_2[Random.Range(0, outerWall_2.Length)];
						}

						GameObject instance =
						Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}
			if (GameManager.level == 7 || GameManager.level == 8 || GameManager.level == 9) 
			{
				boardHolder = new GameObject("Board").transform;

				for (int x = -2; x < columns_3 + 2; x++) 
				{
					for (int y = -2; y < rows_3 + 2; y++) 
					{
						// Levels 7–9 reuse the level-1 floor prefabs and take only their border
						// from outerWall_3.
						GameObject toInstantiate = floor_1[Random.Range(0, floor_1.Length)];
						if (x == -1 || x == columns_3 || y == -1 || y == rows_3)
						{
							toInstantiate = outerWall_3[Random.Range(0, outerWall_3.Length)];
						}

						GameObject instance =
						Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}
			if (GameManager.level == 10 || GameManager.level == 11 || GameManager.level == 12) 
			{
				boardHolder = new GameObject("Board").transform;

				for (int x = -2; x < columns_4 + 2; x++) 
				{
					for (int y = -2; y < rows_4 + 2; y++) 
					{
						GameObject toInstantiate = floor_4[Random.Range(0, floor_4.Length)];
						if (x == -1 || x == columns_4 || y == -1 || y == rows_4)
						{
							toInstantiate = outerWall_4[Random.Range(0, outerWall_4.Length)];
						}

						GameObject instance =
						Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			// Levels 11 and 12 keep the board laid by the block above and add two more rings of
			// outerWall_4_2 around it, at -3 and -4 and at size+2 and size+3.
			if (GameManager.level == 11 || GameManager.level == 12) 
			{
				// The new Board object here replaces the reference to the one from the level 10–12
				// block, so the rings get their own parent. For columns_4 = 8 the loop covers
				// -4..11. Ring cells lie at x or y equal to -3, -4, 10 or 11, and the checks
				// overlap only in choosing the same array.
				boardHolder = new GameObject("Board").transform;
				for (int x = -4; x < columns_4 + 4; x++) 
				{
					for (int y = -4; y < rows_4 + 4; y++) 
					{
						GameObject toInstantiate = null;
						if (x == -3 || x == columns_4 + 2 || y == -3 || y == rows_4 + 2)
						{
							toInstantiate = outerWall_4_2[Random.Range(0, outerWall_4_2.Length)];
						}
						if (x == -4 || x == columns_4 + 3 || y == -4 || y == rows_4 + 3)
						{
							toInstantiate = outerWall_4_2[Random.Range(0, outerWall_4_2.Length)];
						}
						// Cells inside the rings belong to the board laid above.
						if (toInstantiate == null) continue;

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}


			if (GameManager.level == 13 || GameManager.level == 14 || GameManager.level == 15) 
			{
				boardHolder = new GameObject("Board").transform;

				for (int x = -2; x < columns_5 + 2; x++) 
				{
					for (int y = -2; y < rows_5 + 2; y++) 
					{
						// Levels 13–15 default to floor_4 and then give a horizontal band of fixed
						// rows, y = 2 through 9, floor_5 instead.
						GameObject toInstantiate = floor_4[Random.Range(0, floor_4.Length)];

						// The band uses absolute row numbers, not rows_5. With rows_5 = 8, rows
						// 0–1 and -2 keep floor_4, rows 2–7 and the outer-ring row 9 get floor_5,
						// and row 8 is then overwritten by the wall check below.
						if (y == 2 || y == 3 || y == 4 || y == 5 || y == 6 || y == 7 || y == 8 || y == 9) 
						{
							toInstantiate = floor_5[Random.Range(0, floor_5.Length)];
						}

						if (x == -1 || x == columns_5 || y == -1 || y == rows_5)
						{
							toInstantiate = outerWall_4[Random.Range(0, outerWall_4.Length)];
						}

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 16 || GameManager.level == 17) 
			{
				boardHolder = new GameObject("Board").transform;

				for (int x = -2; x < columns_6 + 2; x++) 
				{
					for (int y = -2; y < rows_6 + 2; y++) 
					{
						GameObject toInstantiate = floor_6[Random.Range(0, floor_6.Length)];
						if (x == -1 || x == columns_6 || y == -1 || y == rows_6)
						{
							toInstantiate = outerWall_6[Random.Range(0, outerWall_6.Length)];
						}

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}
			// Level 18 repeats the level 16–17 tiles but sizes the loop by columns_6_3 and
			// rows_6_3.
			if (GameManager.level == 18) 
			{
				boardHolder = new GameObject("Board").transform;

				for (int x = -2; x < columns_6_3 + 2; x++) 
				{
					for (int y = -2; y < rows_6_3 + 2; y++) 
					{
						GameObject toInstantiate = floor_6[Random.Range(0, floor_6.Length)];
						if (x == -1 || x == columns_6_3 || y == -1 || y == rows_6_3)
						{
							toInstantiate = outerWall_6[Random.Range(0, outerWall_6.Length)];
						}

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}



		}

		/// <summary>
		/// Draws a cell without replacement, so the same cell is never returned twice until
		/// InitialiseList refills the pool. The draw is uniform over the remaining cells. If the
		/// pool is empty, Random.Range(0, 0) gives 0 and the indexer throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		Vector3 RandomPosition ()
		{
			int randomIndex = Random.Range (0, gridPositions.Count);
			Vector3 randomPosition = gridPositions[randomIndex];
			// Removing by index shifts the later elements down, so each draw costs time linear in
			// the pool size. With at most a few dozen cells that stays small.
			gridPositions.RemoveAt (randomIndex);
			return randomPosition;
		}

		/// <summary>
		/// Places a random number of objects from tileArray, each at a fresh pool cell and each a
		/// random pick from the array, and returns how many it placed. The instances are not
		/// parented under boardHolder. An empty tileArray throws on the first iteration, once
		/// objectCount is above zero.
		/// </summary>
		int LayoutObjectAtRandom (GameObject[] tileArray, int minimum, int maximum)
		{
			// The int overload of Random.Range excludes its maximum, so adding 1 makes the Count
			// range inclusive. For wallCount_1 = (5, 9) this draws 5, 6, 7, 8 or 9.
			int objectCount = Random.Range (minimum, maximum + 1);

			for (int i = 0; i < objectCount; i++) 
			{
				Vector3 randomPosition = RandomPosition ();
				GameObject tileChoice = tileArray [Random.Range (0, tileArray.Length)];
				Instantiate (tileChoice, randomPosition, Quaternion.identity);
			}

			return objectCount;
		}

		/// <summary>
		/// Builds the whole scene for one level. Branches are chosen by GameManager.level, and each
		/// matching block lays out its objects, fixed pieces, exit and fog. Calling it again adds a
		/// new set of objects on top of any already in the scene; nothing here removes earlier
		/// ones.
		/// </summary>
		public void SetupScene (int level)
		{
			BoardSetup ();

			// The pool must be rebuilt after any earlier draws and before the first
			// LayoutObjectAtRandom below. BoardSetup does not touch the pool, so the order between
			// these two calls does not matter.
			InitialiseList ();

			// Draw order matters for crowding: walls take cells first, then food, weapons and
			// enemies. With the default 8x8 grid at most 9+5+5+5 = 24 of the 36 cells are used
			// here.
			if (GameManager.level == 1 || GameManager.level == 2) 
			{
				LayoutObjectAtRandom(wall_1, wallCount_1.minimum, wallCount_1.maximum); 
				LayoutObjectAtRandom(food_1, foodCount_1.minimum, foodCount_1.maximum); 
				LayoutObjectAtRandom(weapon_1, weaponCount_1.minimum, weaponCount_1.maximum); 
				LayoutObjectAtRandom(enemy_1, enemyCount_1.minimum, enemyCount_1.maximum);   


				// A coin flip picks the exit's placement. One option puts it on the top row inside
				// the walls at a random x from 1 to columns_1-1. The other puts it on the rightmost
				// column inside the walls at a random y from 1 to rows_1-1. Exit placement does not
				// use the position pool.
				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_1, new Vector3 (Random.Range (1, columns_1), rows_1 - 1, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_1_1, new Vector3 (columns_1 - 1, Random.Range (1, rows_1), 0), Quaternion.identity);  
				}

				// Fog covers the same 12x12 area as the tiles (-2..9 for size 8), one prefab per
				// cell, under a fresh Board object.
				boardHolder = new GameObject("Board").transform;
				for (int x = -2; x < columns_1 + 2; x++) 
				{
					for (int y = -2; y < rows_1 + 2; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 3) 
			{
				LayoutObjectAtRandom(wall_1, wallCount_1.minimum, wallCount_1.maximum);  
				LayoutObjectAtRandom(food_1, foodCount_1.minimum, foodCount_1.maximum); 
				LayoutObjectAtRandom(weapon_1, weaponCount_1.minimum, weaponCount_1.maximum); 
				LayoutObjectAtRandom(enemy_1, enemyCount_1.minimum, enemyCount_1.maximum); 

				// Level 3 has no coin flip. The exit is always on the top inner row, y = rows_1 -
				// 1, at an x from 1 to columns_1 - 1; with size 8 that is y = 7 and x from 1 to 7.
				Instantiate (exit_1_3, new Vector3 (Random.Range (1, columns_1), rows_1 - 1, 0), Quaternion.identity); 



				boardHolder = new GameObject("Board").transform;
				for (int x = -2; x < columns_1 + 2; x++) 
				{
					for (int y = -2; y < rows_1 + 2; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}



			// Levels 4–6 lay wheels before weapons, food and enemies. With default counts this
			// draws up to 9+5+5+5+5 = 29 of the 36 cells.
			if (GameManager.level == 4 || GameManager.level == 5 || GameManager.level == 6) 
			{
				LayoutObjectAtRandom(wall_2, wallCount_2.minimum, wallCount_2.maximum); 
				LayoutObjectAtRandom(wheel_2, wheelCount_2.minimum, wheelCount_2.maximum); 
				LayoutObjectAtRandom(weapon_2, weaponCount_2.minimum, weaponCount_2.maximum); 
				LayoutObjectAtRandom(food_2, foodCount_2.minimum, foodCount_2.maximum); 
				LayoutObjectAtRandom(enemy_2, enemyCount_2.minimum, enemyCount_2.maximum); 

				// Four independent three-way rolls choose a variant for each border side: bottom
				// at (0, 0), top at (0, rows_2 + 1), left at (-1, 0) and right at (columns_2, 0).
				// Each piece is placed once at that anchor rather than per tile.
				Rand = Random.Range(0, 3);
				if (Rand == 0) 
				{
					Instantiate (outer_2_1_Hor, new Vector3 (0, 0, 0), Quaternion.identity); 
				} 
				else if (Rand == 1) 
				{
					Instantiate (outer_2_2_Hor, new Vector3 (0, 0, 0), Quaternion.identity);
				}
				else if (Rand == 2)
				{
					Instantiate (outer_2_3_Hor, new Vector3 (0, 0, 0), Quaternion.identity);
				}

				Rand = Random.Range(0, 3);
				if (Rand == 0) 
				{
					Instantiate (outer_2_1_HorUP, new Vector3 (0, rows_2 + 1, 0), Quaternion.identity); 
				} 
				else if (Rand == 1) 
				{
					Instantiate (outer_2_2_HorUP, new Vector3 (0, rows_2 + 1, 0), Quaternion.identity);
				}
				else if (Rand == 2)
				{
					Instantiate (outer_2_3_HorUP, new Vector3 (0, rows_2 + 1, 0), Quaternion.identity);
				}


				Rand = Random.Range(0, 3);
				if (Rand == 0) 
				{
					Instantiate (outer_2_1_Ver, new Vector3 (-1, 0, 0), Quaternion.identity); 
				}
				else if (Rand == 1) 
				{
					Instantiate (outer_2_2_Ver, new Vector3 (-1, 0, 0), Quaternion.identity);
				}
				else if (Rand == 2)
				{
					Instantiate (outer_2_3_Ver, new Vector3 (-1, 0, 0), Quaternion.identity);
				}



				// The right side reuses the vertical prefabs, turned 180 degrees about y to mirror
				// the left edge.
				Rand = Random.Range(0, 3);
				if (Rand == 0) 
				{
					Quaternion rot = Quaternion.identity;
					rot.eulerAngles = new Vector3(0, 180, 0);
					Instantiate (outer_2_1_Ver, new Vector3 (columns_2, 0, 0), rot); 
				}
				else if (Rand == 1) 
				{
					Quaternion rot = Quaternion.identity;
					rot.eulerAngles = new Vector3(0, 180, 0);
					Instantiate (outer_2_2_Ver, new Vector3 (columns_2, 0, 0), rot); 
				}
				else if (Rand == 2) 
				{
					Quaternion rot = Quaternion.identity;
					rot.eulerAngles = new Vector3(0, 180, 0);
					Instantiate (outer_2_3_Ver, new Vector3 (columns_2, 0, 0), rot); 
				}


				// The first option sets the exit on the top inner row. The second puts x at rows_2
				// - 2 and draws y from 1 to columns_2 - 1; with size 8 that is x = 6 and y from 1
				// to 7.
				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_2, new Vector3 (Random.Range (1, columns_2), rows_2 - 1, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_2_1, new Vector3 (rows_2 - 2, Random.Range (1, columns_2), 0), Quaternion.identity);  
				}

				boardHolder = new GameObject("Board").transform;
				// From level 4 on, fog extends five cells past the board on each side. For size 8
				// it spans -5..12, 18 × 18 = 324 tiles.
				for (int x = -5; x < columns_2 + 5; x++) 
				{
					for (int y = -5; y < rows_2 + 5; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 7) 
			{
				LayoutObjectAtRandom(wall_3, wallCount_3.minimum, wallCount_3.maximum); 
				LayoutObjectAtRandom(wall_3_chair, chairCount_3.minimum, chairCount_3.maximum); 
				LayoutObjectAtRandom(weapon_3, weaponCount_3.minimum, weaponCount_3.maximum); 
				LayoutObjectAtRandom(food_3, foodCount_3.minimum, foodCount_3.maximum); 
				LayoutObjectAtRandom(enemy_3, enemyCount_3.minimum, enemyCount_3.maximum); 

				// Level 7 adds two fixed border pieces, one at (1, 4) and one at (columns_3 - 2,
				// 3) turned 180 degrees about y. Both exit options use rows_3 - 2, one as y and
				// one as x.
				Instantiate (outerWall_3_1, new Vector3 (1, 4, 0), Quaternion.identity);

				Quaternion rot = Quaternion.identity;
				rot.eulerAngles = new Vector3(0, 180, 0);
				Instantiate (outerWall_3_2, new Vector3 (columns_3 - 2, 3, 0), rot);

				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_3, new Vector3 (Random.Range (1, columns_3), rows_3 - 2, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_3, new Vector3 (rows_3 - 2, Random.Range (1, columns_3), 0), Quaternion.identity);  
				}


				boardHolder = new GameObject("Board").transform;
				for (int x = -5; x < columns_3 + 5; x++) 
				{
					for (int y = -5; y < rows_3 + 5; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 8) 
			{
				// Level 8 uses the same counts as level 7 but draws walls from wall_3_2, and it
				// places its fixed pieces at (0, 3) and, mirrored, at (columns_3 + 1, 4).
				LayoutObjectAtRandom(wall_3_2, wallCount_3.minimum, wallCount_3.maximum);  
				LayoutObjectAtRandom(wall_3_chair, chairCount_3.minimum, chairCount_3.maximum); 
				LayoutObjectAtRandom(weapon_3, weaponCount_3.minimum, weaponCount_3.maximum); 
				LayoutObjectAtRandom(food_3, foodCount_3.minimum, foodCount_3.maximum); 
				LayoutObjectAtRandom(enemy_3, enemyCount_3.minimum, enemyCount_3.maximum); 

				Instantiate (outerWall_3_3, new Vector3 (0, 3, 0), Quaternion.identity);

				Quaternion rot = Quaternion.identity;
				rot.eulerAngles = new Vector3(0, 180, 0);
				Instantiate (outerWall_3_4, new Vector3 (columns_3 + 1, 4, 0), rot);

				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_3, new Vector3 (Random.Range (1, columns_3), rows_3 - 2, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_3, new Vector3 (rows_3 - 2, Random.Range (1, columns_3), 0), Quaternion.identity);  
				}


				boardHolder = new GameObject("Board").transform;
				for (int x = -5; x < columns_3 + 5; x++) 
				{
					for (int y = -5; y < rows_3 + 5; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 9) 
			{
				LayoutObjectAtRandom(wall_3_3, wallCount_3.minimum, wallCount_3.maximum);  
				LayoutObjectAtRandom(wall_3_chair, chairCount_3.minimum, chairCount_3.maximum); 
				LayoutObjectAtRandom(weapon_3, weaponCount_3.minimum, weaponCount_3.maximum); 
				LayoutObjectAtRandom(food_3, foodCount_3.minimum, foodCount_3.maximum); 
				LayoutObjectAtRandom(enemy_3, enemyCount_3.minimum, enemyCount_3.maximum); 

				Instantiate (outerWall_3_5, new Vector3 (-1, 0, 0), Quaternion.identity);

				Quaternion rot = Quaternion.identity;
				// Euler angles of (0, 0, 0) equal the identity rotation, so outerWall_3_6 is
				// placed unmirrored, unlike the right-side pieces of levels 7 and 8.
				rot.eulerAngles = new Vector3(0, 0, 0);
				Instantiate (outerWall_3_6, new Vector3 (columns_3 + 1, 5, 0), rot);

				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_3, new Vector3 (Random.Range (1, columns_3), rows_3 - 2, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_3, new Vector3 (rows_3 - 2, Random.Range (1, columns_3), 0), Quaternion.identity);  
				}


				boardHolder = new GameObject("Board").transform;
				for (int x = -5; x < columns_3 + 5; x++) 
				{
					for (int y = -5; y < rows_3 + 5; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 10) 
			{
				// Level 10 runs seven layout passes from one pool, up to 36 objects with default
				// counts, which fills a default 8x8 pool exactly. The fly walls use (1, 2), so one
				// or two appear.
				LayoutObjectAtRandom(wall_4, wallCount_4.minimum, wallCount_4.maximum); 
				LayoutObjectAtRandom(hide_4, hidenCount_4.minimum, hidenCount_4.maximum); 
				LayoutObjectAtRandom(bomb_4, bombCount_4.minimum, bombCount_4.maximum); 
				LayoutObjectAtRandom(wall_4_fly, wallCount_4_fly.minimum, wallCount_4_fly.maximum); 
				LayoutObjectAtRandom(weapon_4, weaponCount_4.minimum, weaponCount_4.maximum); 
				LayoutObjectAtRandom(food_4, foodCount_4.minimum, foodCount_4.maximum); 
				LayoutObjectAtRandom(enemy_4, enemyCount_4.minimum, enemyCount_4.maximum); 

				// One fixed horizontal piece anchored at (-2, -6), below the outer tile ring, plus
				// one of three left-side variants reused from levels 4–6.
				Instantiate (outerWall_4_1_Horizontal, new Vector3 (-2, -6, 0), Quaternion.identity);

				Rand = Random.Range(0, 3);
				if (Rand == 0) 
				{
					Instantiate (outer_2_1_Ver, new Vector3 (-1, 0, 0), Quaternion.identity); 
				}
				else if (Rand == 1) 
				{
					Instantiate (outer_2_2_Ver, new Vector3 (-1, 0, 0), Quaternion.identity);
				}
				else if (Rand == 2)
				{
					Instantiate (outer_2_3_Ver, new Vector3 (-1, 0, 0), Quaternion.identity);
				}



				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_4, new Vector3 (Random.Range (1, columns_4), rows_4 - 1, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_4, new Vector3 (rows_4 - 1, Random.Range (1, columns_4), 0), Quaternion.identity);  
				}


				boardHolder = new GameObject("Board").transform;
				for (int x = -5; x < columns_4 + 5; x++) 
				{
					for (int y = -5; y < rows_4 + 5; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 11 || GameManager.level == 12) 
			{
				// Levels 11 and 12 use the same layout passes as level 10 but add no fixed border
				// pieces here; their extra border comes from the rings built in BoardSetup.
				LayoutObjectAtRandom(wall_4, wallCount_4.minimum, wallCount_4.maximum); 
				LayoutObjectAtRandom(hide_4, hidenCount_4.minimum, hidenCount_4.maximum); 
				LayoutObjectAtRandom(bomb_4, bombCount_4.minimum, bombCount_4.maximum); 
				LayoutObjectAtRandom(wall_4_fly, wallCount_4_fly.minimum, wallCount_4_fly.maximum); 
				LayoutObjectAtRandom(weapon_4, weaponCount_4.minimum, weaponCount_4.maximum); 
				LayoutObjectAtRandom(food_4, foodCount_4.minimum, foodCount_4.maximum); 
				LayoutObjectAtRandom(enemy_4, enemyCount_4.minimum, enemyCount_4.maximum); 

				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_4, new Vector3 (Random.Range (1, columns_4), rows_4 - 1, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_4, new Vector3 (rows_4 - 1, Random.Range (1, columns_4), 0), Quaternion.identity);  
				}


				boardHolder = new GameObject("Board").transform;
				for (int x = -5; x < columns_4 + 5; x++) 
				{
					for (int y = -5; y < rows_4 + 5; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 13 || GameManager.level == 14 || GameManager.level == 15) 
			{
				LayoutObjectAtRandom(wall_5, wallCount_5.minimum, wallCount_5.maximum); 
				// Levels 13–15 reuse the level-10 bomb prefabs and count and add a separate Robo
				// weapon pass. With default counts this draws up to 34 of the 36 cells.
				LayoutObjectAtRandom(bomb_4, bombCount_4.minimum, bombCount_4.maximum); 
				LayoutObjectAtRandom(weapon_5, weaponCount_5.minimum, weaponCount_5.maximum); 
				LayoutObjectAtRandom(weapon_5_Robo, weaponCount_5_Robo.minimum, weaponCount_5_Robo.maximum); 
				LayoutObjectAtRandom(food_5, foodCount_5.minimum, foodCount_5.maximum); 
				LayoutObjectAtRandom(enemy_5, enemyCount_5.minimum, enemyCount_5.maximum); 


				// Two independent rolls pick the corner pieces: one at (-2, -2) as is, and one at
				// (columns_5, rows_5 + 2) turned 180 degrees about y. Both rolls pick from the
				// same three prefabs, so the two corners may match.
				Rand = Random.Range(0, 3);
				if (Rand == 0) 
				{
					Instantiate (outerWall_5_1, new Vector3 (-2, -2, 0), Quaternion.identity);
				}
				else if (Rand == 1) 
				{
					Instantiate (outerWall_5_1_2, new Vector3 (-2, -2, 0), Quaternion.identity);
				}
				else if (Rand == 2) 
				{
					Instantiate (outerWall_5_1_3, new Vector3 (-2, -2, 0), Quaternion.identity);
				}

				Rand = Random.Range(0, 3);
				if (Rand == 0) 
				{
					Quaternion rot = Quaternion.identity;
					rot.eulerAngles = new Vector3(0, 180, 0);
					Instantiate (outerWall_5_1, new Vector3 (columns_5, rows_5 + 2, 0), rot);
				}
				else if (Rand == 1) 
				{
					Quaternion rot = Quaternion.identity;
					rot.eulerAngles = new Vector3(0, 180, 0);
					Instantiate (outerWall_5_1_2, new Vector3 (columns_5, rows_5 + 2, 0), rot);
				}
				else if (Rand == 2) 
				{
					Quaternion rot = Quaternion.identity;
					rot.eulerAngles = new Vector3(0, 180, 0);
					Instantiate (outerWall_5_1_3, new Vector3 (columns_5, rows_5 + 2, 0), rot);
				}



				// The exit sits in column columns_5 - 1 at one of two fixed rows, 1 or 10. Row 10
				// does not depend on rows_5, so with the default 8 rows it lies past the wall line
				// at y = 8.
				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_5, new Vector3 (columns_5 - 1, 1, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_5, new Vector3 (columns_5 - 1, 10, 0), Quaternion.identity);  
				}


				boardHolder = new GameObject("Board").transform;
				for (int x = -5; x < columns_5 + 5; x++) 
				{
					for (int y = -5; y < rows_5 + 5; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 16 || GameManager.level == 17) 
			{
				// Levels 16–17 always get exactly five anomalies, since anomaly_6_Count is (5, 5).
				// These are laid right after the walls, before weapons, food and enemies.
				LayoutObjectAtRandom(wall_6, wallCount_6.minimum, wallCount_6.maximum); 
				LayoutObjectAtRandom(anomaly_6, anomaly_6_Count.minimum, anomaly_6_Count.maximum); 
				LayoutObjectAtRandom(weapon_6, weaponCount_6.minimum, weaponCount_6.maximum); 
				LayoutObjectAtRandom(food_6, foodCount_6.minimum, foodCount_6.maximum); 
				LayoutObjectAtRandom(enemy_6, enemyCount_6.minimum, enemyCount_6.maximum); 

				if (Random.Range(0, 2) == 0) 
				{
					Instantiate (exit_6, new Vector3 (Random.Range (1, columns_6), rows_6 - 1, 0), Quaternion.identity); 
				}
				else 
				{
					Instantiate (exit_6, new Vector3 (rows_6 - 1, Random.Range (1, columns_6), 0), Quaternion.identity);  
				}


				boardHolder = new GameObject("Board").transform;
				for (int x = -5; x < columns_6 + 5; x++) 
				{
					for (int y = -5; y < rows_6 + 5; y++) 
					{
						GameObject toInstantiate = Fog[Random.Range(0, Fog.Length)];

						GameObject instance =
							Instantiate(toInstantiate, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
						instance.transform.SetParent(boardHolder);
					}
				}
			}

			if (GameManager.level == 18) 
			{
				// Level 18 draws only walls and food from the pool. It creates no fog and no
				// scattered weapons or enemies.
				LayoutObjectAtRandom(wall_6_18, wallCount_6_18.minimum, wallCount_6_18.maximum); 
				LayoutObjectAtRandom(food_6_18, foodCount_6_18.minimum, foodCount_6_18.maximum); 


				// Eleven def_1 objects, one per row at y = 10, 8, 6, 4, 2, 11, 9, 7, 5, 3, 1. Each
				// gets an x from 1 to 8, since 9 is excluded. Unlike other placements, each
				// position is offset by this object's transform.position and uses its rotation, so
				// moving the BoardManager moves these. They bypass the pool and can land on
				// scattered walls or food.
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 10, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 8, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 6, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 4, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 2, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 11, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 9, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 7, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 5, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 3, 0f) + transform.position,
					transform.rotation);
				Instantiate(def_1[Random.Range(0, d_max)],
					new Vector3(Random.Range(1, 9) , 1, 0f) + transform.position,
					transform.rotation);


				// Integer division puts the exit at the vertical middle. With the default 8x8 it
				// lands at (6, 4), and with 9 rows it would still be at row 4.
				Instantiate (exit_6_3, new Vector3 (columns_6_3 - 2, rows_6_3 / 2, 0), Quaternion.identity);
			}

        }
    }
}
