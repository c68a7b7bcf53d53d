/*
 * Builds and owns the 22 by 14 pitch grid and decides which squares can be chosen for a move.
 * createGrid must run first, since every other method indexes gridArray[col][row].
 * makeAllGridsSelectableInRange marks squares within walking distance and carves out a
 * minimum-range box. With blocking on, it marks opponents' squares and the squares behind them,
 * away from the origin, as unselectable. The clear, flash and reset helpers sweep all 308 squares.
 */
using UnityEngine;
using System.Collections.Generic;

public class GridManager : MonoBehaviour {

	/// <summary>
	/// Columns run along world z and rows along world x, three units apart. Column 0 sits at z =
	/// -31.185 and column 21 at z = 31.815.
	/// </summary>
	public static readonly int GRID_SIZE_X = 22;
	public static readonly int GRID_SIZE_Y = 14;
	public static readonly float GRID_SIZE = 1f;

	public static readonly int PEN_SPOT_AWAY_COL = 17;
	public static readonly int PEN_SPOT_AWAY_ROW = 7;
	public static readonly int PEN_SPOT_HOME_COL = 5;
	public static readonly int PEN_SPOT_HOME_ROW = 7;
	
	public static readonly string DIR_NORTH = "N";
	public static readonly string DIR_NORTH_EAST = "NE";
	public static readonly string DIR_EAST = "E";
	public static readonly string DIR_SOUTH_EAST = "SE";
	public static readonly string DIR_SOUTH = "S";
	public static readonly string DIR_SOUTH_WEST = "SW";
	public static readonly string DIR_WEST = "W";
	public static readonly string DIR_NORTH_WEST = "NW";

	public GameObject gridPrefab;
	public GameObject gridBag;

	public bool highlightActive;
    public SelectedManager selectedManager;
    public int currentMoveType = -1;
    public Material activeHighlightMaterial;

    /// <summary>
    /// Indexed [column][row]; each inner list is null until createGrid fills it.
    /// </summary>
    public List<GameObject>[] gridArray = new List<GameObject>[GRID_SIZE_X];

    public int offsideLimit = -1;

    /// <summary>
    /// Colors other than the four listed leave the current highlight material unchanged.
    /// </summary>
    public void setMaterialBasedOnTeamColor(int color) {

        switch (color) {
            case ClientGameProcessor.COLOR_YELLOW:
                activeHighlightMaterial = selectedManager.processor.yellowTransMaterial;
                break;
            case ClientGameProcessor.COLOR_BLUE:
                activeHighlightMaterial = selectedManager.processor.blueTransMaterial;
                break;
            case ClientGameProcessor.COLOR_RED:
                activeHighlightMaterial = selectedManager.processor.redTransMaterial;
                break;
			case ClientGameProcessor.COLOR_TEAL:
				activeHighlightMaterial = selectedManager.processor.tealTransMaterial;
				break;
        }

    }

	/// <summary>
	/// Only highlighted planes are returned to active; unselectable or hidden planes are left as
	/// they are.
	/// </summary>
	public void clearHighlightedGrid() {
        
		for (int a = 0; a < GRID_SIZE_X; a++) {
			for (int b = 0; b < GRID_SIZE_Y; b++) {
				
				GridBlock gb = gridArray[a][b].GetComponentInChildren<GridBlock>();
				
                if (gb.selectablePlane.isHighlight) {
                    gb.selectablePlane.markAsActive();
                }

            }
        }

	}

    /// <summary>
    /// The hovered plane stays visible as active, while every other highlighted plane is hidden.
    /// </summary>
    public void clearHighlightedGridWithExtraGrids(GridBlockSelectablePlane hoveringOverGrid) {
        
		for (int a = 0; a < GRID_SIZE_X; a++) {
			for (int b = 0; b < GRID_SIZE_Y; b++) {
				
                GridBlock gb = gridArray[a][b].GetComponentInChildren<GridBlock>();
				
                if (gb.selectablePlane.isHighlight) {
                    if (hoveringOverGrid == gb.selectablePlane) {
                        gb.selectablePlane.markAsActive();
                    } else {
                        gb.selectablePlane.disable();
                    }
                }

            }
        }

    }

    public void clearAllFlashesInGrid() {

        for (int a = 0; a < GRID_SIZE_X; a++) {
            for (int b = 0; b < GRID_SIZE_Y; b++) {

                GridBlock block = gridArray[a][b].GetComponentInChildren<GridBlock>();
                block.setFlash(false);
            }
        }

    }

	/// <summary>
	/// Row positions restart at x = -19.305 for every column, while z advances once per column.
	/// </summary>
	public void createGrid() {

		float zPos = -31.185f;
		float gridSpacingXAxis = GRID_SIZE * 3;

		for (int a = 0; a < GRID_SIZE_X; a++) {

			gridArray[a] = new List<GameObject>(GRID_SIZE_Y);

			float xPos = -19.305f;

			for (int b = 0; b < GRID_SIZE_Y; b++) {
				
				GameObject gridBlock = Instantiate (gridPrefab);
				GridBlock gb = gridBlock.GetComponentInChildren<GridBlock>();
				gb.col = a;
				gb.row = b;

				gridBlock.transform.parent = gridBag.transform;
				gridBlock.transform.position = new Vector3 (xPos, 0.2f, zPos);
				gridArray[a].Add(gridBlock);
				xPos += gridSpacingXAxis;

				// Marks rows 5 to 8 (14 / 2 - 2 to 14 / 2 + 1) of the first and last columns
				// forbidden.
				if (a == 0 || a == GRID_SIZE_X - 1) {
					if (b >= (GRID_SIZE_Y / 2) - 2 && b <= (GRID_SIZE_Y / 2) + 1) {
						gb.SetAsForbidden(true);
					}
				}

				// Also forbids the four corner squares.
				if (a == 0 || a == GRID_SIZE_X - 1) {
					if (b == 0 || b == GRID_SIZE_Y - 1) {
						gb.SetAsForbidden(true);
					}
				}

			}

			zPos += gridSpacingXAxis;

		}

	}

	/// <summary>
	/// x is the column and y the row, matching the (block.col, block.row) order callers pass.
	/// </summary>
	public Vector3 getPositionVectorForGrid(int x, int y) {
		GameObject gb = gridArray[x][y];
		return gb.transform.position;
	}

	/// <summary>
	/// SetSelectable(false) hides every plane, wiping highlights and unselectable marks too.
	/// </summary>
	public void resetGridHighlights() {
		
		for (int a = 0; a < GRID_SIZE_X; a++) {
			for (int b = 0; b < GRID_SIZE_Y; b++) {
				
				GridBlock block = gridArray[a][b].GetComponentInChildren<GridBlock>();
				block.SetSelectable(false);
				
			}
		}
		
	}

    /// <summary>
    /// Only the keeper throw-in fills squares; any other type just clears the grid and records the
    /// type. The throw starts from column 21, row 7 with the away keeper's range. If the left-side
    /// keeper holds the ball, it starts from column 0 with the home keeper's range instead. A
    /// minimum range of 2 removes the nearby squares.
    /// </summary>
    public void updateGridForMoveType(int moveType) {

        resetGridHighlights();
        highlightActive = true;
        currentMoveType = moveType;

        if (currentMoveType == MoveIntention.MOVE_TYPE_KEEPER_THROW_IN) {
            int startCol = GRID_SIZE_X - 1; //right side, away player
            int startRow = GRID_SIZE_Y / 2; //middle row
            int range = selectedManager.processor.awayGoalKeeper().getThrowInRange();

            if (selectedManager.processor.leftSideGoalKeeper.keeperHoldingBallForThrowIn) {
                startCol = 0;
                range = selectedManager.processor.homeGoalKeeper().getThrowInRange();
            }

            makeAllGridsSelectableInRange(startCol, startRow, range, 2, false, false);
        }

     
    }

    /// <summary>
    /// With the ball, columns 0 to 10 are selectable; without it, columns 0 to 8. Forbidden squares
    /// stay excluded through SetSelectable.
    /// </summary>
    public void makeGridsSelectableForFormationMode(bool hasBall) {

        int colX = (GRID_SIZE_X / 2) - 1;
        if (!hasBall) {
            colX = colX - 2;
        }

        for (int col = 0; col < GRID_SIZE_X; col++) {

            if (col <= colX) {
                for (int row = 0; row < GRID_SIZE_Y; row++) {
                    GridBlock gb = gridArray[col][row].GetComponentInChildren<GridBlock>();
                    gb.SetSelectable(true);
                }
            }
            
        }

    }
    
    /// <summary>
    /// Distance is row steps plus column steps, searched inside a box clamped to the pitch.
    /// Example: from (5,7) with range 2, (7,7) is 2 away and selectable, while (7,8) is 3 away and
    /// skipped.
    /// </summary>
    public void makeAllGridsSelectableInRange(int curCol, int curRow, int moveRange, int minRange, bool withBlocking, bool withOffside, bool allowSameGridMoves = false) {

        int startCol = curCol - moveRange;
        if (startCol < 0) {
            startCol = 0;
        }
        int endCol = curCol + moveRange;
        if (endCol >= GRID_SIZE_X) {
            endCol = GRID_SIZE_X - 1;
        }
        int startRow = curRow - moveRange;
        if (startRow < 0) {
            startRow = 0;
        }
        int endRow = curRow + moveRange;
        if (endRow >= GRID_SIZE_Y) {
            endRow = GRID_SIZE_Y - 1;
        }

        for (int a = 0; a < GRID_SIZE_X; a++) {
            
            if (a >= startCol && a <= endCol) {
                for (int b = 0; b < GRID_SIZE_Y; b++) {

                    if (b >= startRow && b <= endRow) {

                        int colDist = Mathf.Abs(curCol - a);
                        int rowDist = Mathf.Abs(curRow - b);
                        int moveDistance = colDist + rowDist;

                        if (moveDistance > moveRange) {
                            continue;
                        }

                        // Equivalent to allowSameGridMoves || moveDistance > 0, so the origin
                        // square is included only on request.
                        if ((!allowSameGridMoves && moveDistance > 0) || allowSameGridMoves) {
                            GridBlock gb = gridArray[a][b].GetComponentInChildren<GridBlock>();
                            gb.SetSelectable(true);
                        }
                    }
                }
            }

            // Runs per column after that column's range pass, so it undoes it. The removed area is
            // a square box, not a distance ring. For example, minRange 2 around (21,7) clears
            // columns 19 to 21, rows 5 to 9, including (19,5), which is 4 steps away.
            if (minRange > 0) {
            
				int minStartCol = curCol - minRange;
				if (minStartCol < 0) {
					minStartCol = 0;
				}
				int minEndCol = curCol + minRange;
				if (minEndCol >= GRID_SIZE_X) {
					minEndCol = GRID_SIZE_X - 1;
				}
				int minStartRow = curRow - minRange;
				if (minStartRow < 0) {
					minStartRow = 0;
				}
				int minEndRow = curRow + minRange;
				if (minEndRow >= GRID_SIZE_Y) {
					minEndRow = GRID_SIZE_Y - 1;
				}
				
				if (a >= minStartCol && a <= minEndCol) {
					
					for (int b = 0; b < GRID_SIZE_Y; b++) {
						
						if (b >= minStartRow && b <= minEndRow) {
							GridBlock gb = gridArray[a][b].GetComponentInChildren<GridBlock>();
							gb.SetSelectable(false);
						}
					}
					
				}
			
			}
            
        }

        // Any player not in myPlayerIds whose square lies in the clamped box and is still
        // selectable is a blocker. Squares already removed by the range or min-range passes do not
        // block.
        if (withBlocking) {
            
            List<PlayerControl> playersBlockingWay = new List<PlayerControl>();
			
			foreach (GameObject playerGo in selectedManager.processor.allPlayersMap.Values) {

                PlayerControl pc = playerGo.GetComponent<PlayerControl>();
                if (!(selectedManager.processor.myPlayerIds.Contains(pc.id)) && pc.getCurrentCol() >= startCol && pc.getCurrentCol() <= endCol && pc.getCurrentRow() >= startRow && pc.getCurrentRow() <= endRow) {

                    GridBlock gb = gridArray[pc.getCurrentCol()][pc.getCurrentRow()].GetComponentInChildren<GridBlock>();
                    if (gb.IsSelectable()) {
                        playersBlockingWay.Add(pc);
                        gb.SetSelectable(false);
                        gb.selectablePlane.markAsUnselectable();
                    }
                }

            }

            // The shadow walks outward from the blocker in the compass direction that leads from
            // the origin to it. Example: origin (5,7) and blocker (7,7) give "E", so (8,7), (9,7)
            // and so on are removed. A blocker at (6,8) gives "SE", a diagonal through (7,9),
            // (8,10).
            foreach (PlayerControl blocker in playersBlockingWay) {
                // depending upon which direction they are blocking us from, set route as impossible
                string direction = figureOutDirectionBasedOnStartEndGrids(curCol, curRow, blocker.getCurrentCol(), blocker.getCurrentRow());

                int addCol = 0;
                int addRow = 0;
                if (direction == DIR_WEST || direction == DIR_NORTH_WEST || direction == DIR_SOUTH_WEST) {
                    addCol--;
                }
                if (direction == DIR_EAST || direction == DIR_NORTH_EAST || direction == DIR_SOUTH_EAST) {
                    addCol++;
                }
                if (direction == DIR_NORTH || direction == DIR_NORTH_EAST || direction == DIR_NORTH_WEST) {
                    addRow--;
                }
                if (direction == DIR_SOUTH || direction == DIR_SOUTH_EAST || direction == DIR_SOUTH_WEST) {
                    addRow++;
                }

                // The walk starts from the blocker's square, which is already marked unselectable,
                // and steps before checking.
                int currentCol = blocker.getCurrentCol();
                int currentRow = blocker.getCurrentRow();
                while (true) {
                    currentCol += addCol;
                    currentRow += addRow;
                    // The shadow stops at the pitch's edge or at the first square that is not
                    // selectable.
                    if (currentCol >= 0 && currentCol < GridManager.GRID_SIZE_X && currentRow >= 0 && currentRow < GridManager.GRID_SIZE_Y) {
                        GridBlock gb = gridArray[currentCol][currentRow].GetComponentInChildren<GridBlock>();
                        if (gb.IsSelectable()) {
                            gb.SetSelectable(false);
                            gb.selectablePlane.markAsUnselectable();
                        } else {
                            break;
                        }
                    } else {
                        break;
                    }

                }

            }

        }
        
    }

    /// <summary>
    /// The row gives the N or S part (a higher row is south) and the column appends E or W,
    /// producing pairs like "SE". Identical squares return "N".
    /// </summary>
    private string figureOutDirectionBasedOnStartEndGrids(int startCol, int startRow, int endCol, int endRow) {
        
        string result = string.Empty;
        
        if (endRow > startRow) {
            result = DIR_SOUTH;
        }
        if (endRow < startRow) {
            result = DIR_NORTH;
        }
        if (endCol > startCol) {
            result += DIR_EAST;
        }
        if (endCol < startCol) {
            result += DIR_WEST;
        }

        if (result == string.Empty) {
            result = DIR_NORTH;//default
        }
        
        return result;
    }
	
}
